/*
 * Holds one extension link's settings as get-only properties that the constructor sets once. The
 * two field dictionaries are stored as the same instances the caller passed, not copies, so later
 * changes made through another reference show through here. Null arguments are stored unchanged.
 */
using System.Collections.Generic;

namespace FenroNor.ElriTor
{
    public class ExtensionLinkInfo
    {
        public ExtensionLinkInfo(string linkHandlerName, string name, string dataSourceFileName, string className, string externalTableName,
            Dictionary<string, string> linkedFields, Dictionary<string, string> extensionFields,
            bool writeBack)
        {
            this.LinkHandlerName = linkHandlerName;
            this.Name = name;
            this.DataSourceFileName = dataSourceFileName;
            this.ClassName = className;
            this.ExternalTableName = externalTableName;
            this.LinkedFields = linkedFields;
            this.ExtensionFields = extensionFields;
            this.WriteBack = writeBack;
        }

        public string LinkHandlerName { get; }
        public string Name { get; }
        public string DataSourceFileName { get; }
        public string ClassName { get; }
        public string ExternalTableName { get; }
        public Dictionary<string, string> LinkedFields { get; }
        public Dictionary<string, string> ExtensionFields { get; }
        public bool WriteBack { get; }
    }
}
