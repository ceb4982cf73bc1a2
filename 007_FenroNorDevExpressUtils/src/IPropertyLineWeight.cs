/*
 * Defines the contract for a line-weight entry keyed by an integer, which maps to XML as the
 * attribute "key". The index, unit, sizing and image members are marked for XmlSerializer to skip.
 * The localized name comes from either a read-only property or a method that takes an optional
 * unit.
 */
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace FenroNor.DevExpressUtils
{
    /// <summary>
    /// Interface of LineWeight.
    /// </summary>
    public interface IPropertyLineWeight
    {
        #region Public Properties

        [XmlAttribute("key")]
        int Key { get; set; }

        [XmlIgnore]
        System.Drawing.Size ImageSize { get; set; }
        [XmlIgnore]
        int ScaleFact { get; set; }

        [XmlIgnore]
        int ByLineWeightDefaultIndex { get; set; }

        [XmlIgnore]
        int ByLineWeightDefaultKey { get; set; }

        [XmlIgnore]
        int ByBlockIndex { get; set; }

        [XmlIgnore]
        int ByLayerIndex { get; set; }

        [XmlIgnore]
        int LineWeightUnit { get; set; }

        [XmlIgnore]
        int ImageListIndex { get; set; }

        [XmlIgnore]
        System.Drawing.Image SmallImage { get; set; }

        [XmlIgnore]
        System.Drawing.Image LargeImage { get; set; }

        [XmlIgnore]
        System.Drawing.Image OriginalImage { get; set; }

        /// <summary>
        /// A caller that omits the argument passes -1, because the default is bound at the call
        /// site from this interface declaration.
        /// </summary>
        string GetLocalizedName(
            int lineWeightUnit = -1
        );

        [XmlIgnore]
        string LocalizedName { get; }
        #endregion



    }
}
