/*
 * Holds process-wide settings and flags as static properties, most of which read and write through
 * to AllModuleStaticVariableStorage rather than keeping their own values. The only values held in
 * this class itself are the schema-change handler and the two dialog flags. Two notification paths
 * start here: RaiseDatabaseSchemaChanged wraps its arguments in a SchemaChangedEventArgs for
 * DatabaseSchemaChanged, and RaiseLinkConfigurationChanged fires LinkConfigurationChanged.
 * IsInsideExe is derived from five of the module load flags.
 */
using System;
using System.Collections.Generic;
using FenroNor.PlantToolResources;

namespace FenroNor.PlantToolsAllModule
{
	public static class AllModuleSettings
	{
		/// <summary>
		/// This is a plain delegate field, not an event, so any caller can invoke it directly or
		/// assign it; assigning with = instead of += drops every handler already attached.
		/// </summary>
		public static EventHandler<SchemaChangedEventArgs> DatabaseSchemaChanged;
		/// <summary>
		/// These two flags, unlike the properties below, are kept in this class rather than in the
		/// shared storage.
		/// </summary>
		public static bool IsCollaborationNotSupportedDialogShown;
		public static bool IsServerUnreachableDialogShown;

		/// <summary>
		/// Like most properties here, this has no field of its own: reads and writes go straight to
		/// the storage, so a value set through either class is seen through both.
		/// </summary>
		public static bool IsRibbonHelpPluginInitialised
		{
			get => AllModuleStaticVariableStorage.IsRibbonHelpPluginInitialised;
			set => AllModuleStaticVariableStorage.IsRibbonHelpPluginInitialised = value;
		}
		public static object HelpViewerObject
		{
			get => AllModuleStaticVariableStorage.HelpViewerObject;
			set => AllModuleStaticVariableStorage.HelpViewerObject = value;
		}
		/// <summary>
		/// The null-conditional call makes this a no-op when no handler is attached;
		/// isExtensionColumn is false unless a caller passes it.
		/// </summary>
		public static void RaiseDatabaseSchemaChanged(object sender, string databaseName, string tableName, string columnName, bool isExtensionColumn = false)
		{
			DatabaseSchemaChanged?.Invoke(
			sender,
			new SchemaChangedEventArgs(databaseName, tableName, columnName, isExtensionColumn));
		}
		public static event EventHandler LinkConfigurationChanged;
	    /// <summary>
	    /// Handlers always receive a null sender and EventArgs.Empty, so they cannot tell who
	    /// raised the change.
	    /// </summary>
	    public static void RaiseLinkConfigurationChanged()
	    {
	        LinkConfigurationChanged?.Invoke(null, EventArgs.Empty);
	    }

		/// <summary>
		/// Per-module load flags. Only the five EXE flags feed IsInsideExe below; the API flags do
		/// not.
		/// </summary>
		public static bool IsMigrationToolEXELoaded
		{
			get => AllModuleStaticVariableStorage.IsMigrationToolEXELoaded;
			set => AllModuleStaticVariableStorage.IsMigrationToolEXELoaded = value;
		}
		public static bool IsPlantCenterEXELoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantCenterEXELoaded;
			set => AllModuleStaticVariableStorage.IsPlantCenterEXELoaded = value;
		}
		public static bool IsPlantClashDedectionAPILoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantClashDedectionAPILoaded;
			set => AllModuleStaticVariableStorage.IsPlantClashDedectionAPILoaded = value;
		}
		public static bool IsPlantDataManagerAPILoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantDataManagerAPILoaded;
			set => AllModuleStaticVariableStorage.IsPlantDataManagerAPILoaded = value;
		}
		public static bool IsPlantDataManagerEXELoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantDataManagerEXELoaded;
			set => AllModuleStaticVariableStorage.IsPlantDataManagerEXELoaded = value;
		}
		public static bool IsPlantExpressToolsAPILoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantExpressToolsAPILoaded;
			set => AllModuleStaticVariableStorage.IsPlantExpressToolsAPILoaded = value;
		}
		public static bool IsPlantLinkAPILoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantLinkAPILoaded;
			set => AllModuleStaticVariableStorage.IsPlantLinkAPILoaded = value;
		}
		public static bool IsPlantProjectCreateEXELoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantProjectCreateEXELoaded;
			set => AllModuleStaticVariableStorage.IsPlantProjectCreateEXELoaded = value;
		}
		public static bool IsPlantReporterEXELoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantReporterEXELoaded;
			set => AllModuleStaticVariableStorage.IsPlantReporterEXELoaded = value;
		}
		public static bool IsPlantSyncAPILoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantSyncAPILoaded;
			set => AllModuleStaticVariableStorage.IsPlantSyncAPILoaded = value;
		}
		public static bool IsPlantSpecDrivenAPILoaded
		{
			get => AllModuleStaticVariableStorage.IsPlantSpecDrivenAPILoaded;
			set => AllModuleStaticVariableStorage.IsPlantSpecDrivenAPILoaded = value;
		}

		/// <summary>
		/// True if any EXE flag is set; for example, with only IsPlantLinkAPILoaded and
		/// IsPlantSyncAPILoaded set it is false. It is computed on each read, so it follows later
		/// changes to those flags.
		/// </summary>
		public static bool IsInsideExe => IsMigrationToolEXELoaded || IsPlantCenterEXELoaded || IsPlantDataManagerEXELoaded || IsPlantProjectCreateEXELoaded || IsPlantReporterEXELoaded;

		public static bool AreAllModuleEventsSet
		{
			get => AllModuleStaticVariableStorage.AreAllModuleEventsSet;
			set => AllModuleStaticVariableStorage.AreAllModuleEventsSet = value;
		}
		public static bool IsModuleVersionChecked
		{
			get => AllModuleStaticVariableStorage.IsModuleVersionChecked;
			set => AllModuleStaticVariableStorage.IsModuleVersionChecked = value;
		}

		public static bool HasLanguageRegistryWatcher
		{
			get => AllModuleStaticVariableStorage.HasLanguageRegistryWatcher;
			set => AllModuleStaticVariableStorage.HasLanguageRegistryWatcher = value;
		}

		public static Language PreferredLanguage { 
			get => AllModuleStaticVariableStorage.PreferredLanguage;
			set => AllModuleStaticVariableStorage.PreferredLanguage = value;
		}

		public static bool UseAcadLanguage
		{
			get => AllModuleStaticVariableStorage.UseAcadLanguage;
			set => AllModuleStaticVariableStorage.UseAcadLanguage = value;
		}
		public static bool UseAcadLanguageIsFromReg
		{
			get => AllModuleStaticVariableStorage.UseAcadLanguageIsFromReg;
			set => AllModuleStaticVariableStorage.UseAcadLanguageIsFromReg = value;
		}
		public static Language AcadLanguage
		{
			get => AllModuleStaticVariableStorage.AcadLanguage;
			set => AllModuleStaticVariableStorage.AcadLanguage = value;
		}
		public static string AcadLanguageKey
		{
			get => AllModuleStaticVariableStorage.AcadLanguageKey;
			set => AllModuleStaticVariableStorage.AcadLanguageKey = value;
		}

		public static string PreferredSkinStyle 
		{
			get => AllModuleStaticVariableStorage.PreferredSkinStyle;
			set => AllModuleStaticVariableStorage.PreferredSkinStyle = value;
		}

		public static bool IsCustomerDevelopVersion
		{
			get => AllModuleStaticVariableStorage.IsCustomerDevelopVersion;
			set => AllModuleStaticVariableStorage.IsCustomerDevelopVersion = value;
		}

		/// <summary>
		/// With no setter, callers cannot replace this collection from here; they can only work
		/// with what the storage returns.
		/// </summary>
		public static Dictionary<string, DateTime> LastTimeConnectionSettingsChanged 
		{
			get => AllModuleStaticVariableStorage.LastTimeConnectionSettingsChanged;
		}

        public static List<Guid> NonModalLocks
        {
            get => AllModuleStaticVariableStorage.NonModalLocks;
        }
    }
}
