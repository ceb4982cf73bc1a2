/*
 * Defines the contract for a line-type entry: Name is the only member mapped to XML, and the flag,
 * image sizing, list index and image members are marked for XmlSerializer to skip.
 */
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace FenroNor.DevExpressUtils
{
    public interface IPropertyLineType
    {
        #region Public Properties


        /// <summary>
        /// Mapped to an XML attribute named "name", not to a child element.
        /// </summary>
        [XmlAttribute("name")]
        string Name { get; set; }
        [XmlIgnore]
        bool IsOther { get; set; }
        [XmlIgnore]
        System.Drawing.Size ImageSize { get; set; }
        [XmlIgnore]
        int ScaleFact { get; set; }

        [XmlIgnore]
        int ImageListIndex { get; set; }

        [XmlIgnore]
        System.Drawing.Image SmallImage { get; set; }

        [XmlIgnore]
        System.Drawing.Image LargeImage { get; set; }

        [XmlIgnore]
        System.Drawing.Image OriginalImage { get; set; }
        [XmlIgnore]
        string LocalizedName { get; }
        #endregion
    }

}
