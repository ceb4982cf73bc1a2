/*
 * Carries the details of one ACP operation to event handlers: the operation type and the affected
 * object, plus either a list of property names or a related object, depending on which constructor
 * is used. All values are fixed at construction and exposed read-only.
 */
using FenroNor.PlantToolsCommon.Extensions;

using System;
namespace FenroNor.ElriTor.ACP
{
    using System.Collections.Generic;

    public class ACPOperationEventArgs : EventArgs
    {
        private readonly ACPOperationType m_operationType;
        private readonly PlantObjectId m_plantObjId;
        private readonly PlantObjectId m_relatedPlantObjId;
        /// <summary>
        /// Null when the two-argument or related-object constructor is used, so readers of
        /// Properties must handle null.
        /// </summary>
        private readonly List<string> m_properties;

        public ACPOperationEventArgs(ACPOperationType operationType, PlantObjectId plantObjId)
        {
            this.m_operationType = operationType;
            this.m_plantObjId = plantObjId;
        }

        public ACPOperationEventArgs(ACPOperationType operationType, PlantObjectId plantObjId, string propertyName)
        {
            this.m_operationType = operationType;
            this.m_plantObjId = plantObjId;
            // Wraps the single name in a new one-item list so Properties has the same shape as
            // with the list overload.
            this.m_properties = new List<string> { propertyName };                
        }

        public ACPOperationEventArgs(ACPOperationType operationType, PlantObjectId plantObjId, List<string> properties)
        {
            this.m_operationType = operationType;
            this.m_plantObjId = plantObjId;
            // Stores the caller's list itself, so later changes to that list show through
            // Properties.
            this.m_properties = properties;
        }

        public ACPOperationEventArgs(ACPOperationType operationType, PlantObjectId plantObjId, PlantObjectId relatedPlantObjId)
        {
            this.m_operationType = operationType;
            this.m_plantObjId = plantObjId;
            this.m_relatedPlantObjId = relatedPlantObjId;
        }

        public ACPOperationType OperationType
        {
            get { return this.m_operationType; }
        }

        public PlantObjectId PlantObjectId
        {
            get { return this.m_plantObjId; }
        }

        public List<string> Properties
        {
            get { return this.m_properties; }
        }

        public PlantObjectId RelatedPlantObjectId
        {
            get { return this.m_relatedPlantObjId; }
        }

        public override string ToString()
        {
            // The null-conditional call leaves the third slot empty when no property list was
            // given; the related object is not part of the text.
            return string.Format("{0} {1} {2}", this.m_operationType, this.m_plantObjId, this.m_properties?.MergeItems());
        }
    }
}
