/*
 * Bundles what is needed to apply one NPOTaskAction to a plant object from a drawing: the object
 * id, a property map, and the drawing's number and path, with every value fixed in the
 * constructor.
 */
using System.IO;
namespace FenroNor.ElriTor.ACP
{
    using System.Collections.Generic;

    public class NPOTransferClass
    {
        public NPOTransferClass(PlantObjectId plantObjectId, Dictionary<string, object> properties, string drawingNumber, string drawingNamePath, NPOTaskAction action)
        {
            this.PlantObjectId = plantObjectId;
            Properties = properties;
            DrawingNumber = drawingNumber;
            DrawingNamePath = drawingNamePath;
            // Keeps only the file name, for example Plant\A-101.dwg gives A-101.dwg.
            DrawingName = Path.GetFileName(drawingNamePath);
            Action = action;
        }

        public PlantObjectId PlantObjectId { get; private set; } = PlantObjectId.Null;
        public Dictionary<string, object> Properties { get; private set; }
        public string DrawingNumber { get; private set; }
        public string DrawingNamePath { get; private set; }
        public string DrawingName { get; private set; }
        public NPOTaskAction Action { get; private set; }
    }
}
