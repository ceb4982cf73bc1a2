/*
 * Declares two interfaces for named layer and dimension-style entries: the name is serialized as
 * an XML "name" attribute, while the localized name and the IsOther flag are excluded from XML
 * serialization.
 */
using FenroNor.PlantToolsAllModule;
using FenroNor.PlantToolsCommon;
using DevExpress.XtraLayout;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace FenroNor.DevExpressUtils
{
    public interface IPropertyLayer
    {
        [XmlAttribute("name")]
        string Name { get; set; }

        [XmlIgnore]
        string LocalizedName { get; }
    }

    public interface IPropertyDimensionStyle
    {
        [XmlAttribute("name")]
        string Name { get; set; }

        [XmlIgnore]
        bool IsOther { get; set; }

        [XmlIgnore]
        string LocalizedName { get; }
    }
}
