/*
 * Defines the contract for a named text style: Name maps to the XML attribute "name", while the
 * flag and the read-only localized name are marked for XmlSerializer to skip.
 */
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace FenroNor.DevExpressUtils
{
    /// <summary>
    /// Интерфейс TextStyle.
    /// </summary>
    public interface IPropertyTextStyle
    {
        #region Public Properties



        [XmlAttribute("name")]
        string Name { get; set; }
        [XmlIgnore]
        bool IsOther { get; set; }
        [XmlIgnore]
        string LocalizedName { get; }
        #endregion
    }

}
