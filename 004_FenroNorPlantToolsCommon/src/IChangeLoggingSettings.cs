namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Interface that describes Change Logging Settings contract
    /// </summary>
    public interface IChangeLoggingSettings
    {
        /// <summary>
        /// PropertiesPalette: Show HistoryTab when one or multiple ACP.xData are attached and their History / DCP getter gets populated / initialized.
        /// Note: This is just a general convenience feature, but also the prerequisite for other settings related to change logging!
        /// </summary>
        bool ShowHistoryTabInPropertiesPalette { get; set; }

        /// <summary>
        /// PropertiesPalette: Show change logging HistoryToggle button when an ACP.xData attached
        /// </summary>
        bool ShowHistoryToggleButtonInPropertiesPalette { get; set; }

        /// <summary>
        /// PropertiesPalette: Show HistoryIcon at a fixed position
        /// </summary>
        bool ShowHistoryIconInPropertiesPalette { get; set; }

        /// <summary>
        /// PropertiesPalette: Default history icon in a data grid cell (object browser)
        /// </summary>
        bool ShowHistoryIconsInDataGrid { get; set; }

        /// <summary>
        /// True to indicate the HistoryTab should be displayed
        /// </summary>
        bool IsHistoryTabVisible { get; }

        /// <summary>
        /// True to indicate the Toggle button for change logging should be displayed
        /// </summary>
        bool IsHistoryToggleButtonVisible { get; }

        /// <summary>
        /// True to indicate the History Icon should be displayed
        /// </summary>
        bool IsHistoryIconVisible { get; }

        /// <summary>
        /// True to indicate the History Icon should be displayed in DataGrid cells
        /// </summary>
        bool IsHistoryIconInDataGridVisible { get; }

        /// <summary>
        /// Each flag turns on logging at one moment: creating a version or a revision, saving or
        /// closing the drawing, or a manual request by the user.
        /// </summary>
        bool LogChangeWhenCreatingAVersion { get; set; }
        bool LogChangeWhenCreatingARevision { get; set; }
        bool LogWhenSavingTheDrawing { get; set; }
        bool LogWhenClosingTheDrawing { get; set; }
        bool LogWhenUserInitiatesItManually { get; set; }
        /// <summary>
        /// When true, entries already marked as deleted are not shown.
        /// </summary>
        bool DoNotShowAlreadyMarkedAsDeleted { get; set; }
        /// <summary>
        /// When true, read-only properties are left out of the change log.
        /// </summary>
        bool DoNotLogReadOnlyProperties { get; set; }

        /// <summary>
        /// Use 0 to Append newest at end of change log.
        /// Use 1 to Insert newest at top of changle log.
        /// </summary>
        int ChangeLogOrder { get; set; }

        /// <summary>
        /// Use 0 to Store change logs for each ACP.xData (might be huge).
        /// Use 1 to Store change logs unter each individual GUID found in ACP.xData (recommended).
        /// </summary>
        int ChangeLogStorage { get; set; }
    }
}
