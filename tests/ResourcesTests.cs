using System;
using System.Collections.Generic;
using System.Drawing;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsAllModule;
using Xunit;

namespace PlantTools.Tests
{
    /// <summary>
    /// 006 resources (getters, keys built at run time, switching the language) and 001 module keys and events.
    /// </summary>
    public class ResourcesTests
    {
        [Fact]
        public void StringsAndImages_ComeFromTheEmbeddedResources()
        {
            // The Version text has exactly one placeholder.
            Assert.Equal("Version 1.2", string.Format(PlantToolsResources.Version, "1.2"));
            Assert.NotNull(PlantToolsResources.DeleteImage);
            // The resource must hold a 16×16 image for this Icon constructor.
            Assert.NotNull(new Icon(PlantToolsResources.btn_navigate_home, 16, 16));

            // Keys built the way 004 ModuleVersion builds them, from 001's module key.
            string key = ModuleKey.PlantDataManagerEXE.AsStringKey();
            // The key is built at run time, so a missing resource only shows up here.
            Assert.IsType<Icon>(PlantToolsResources.ResourceManager.GetObject("ApplicationIcon" + key, PlantToolsResources.Culture));
            // new Version throws on a malformed string, so the stored minimum version must parse.
            Assert.Equal(new Version(1, 0, 0, 0), new Version(PlantToolsResources.ResourceManager.GetString("Application" + key + "_MinVersion", PlantToolsResources.Culture)));
        }

        [Fact]
        public void SetResourcesLanguage_RaisesChangingThenChanged_AndSetsCulture()
        {
            var seen = new List<string>();
            // A null culture prints as an empty name.
            EventHandler<LanguageCultureEventArgs> changing = (s, e) => seen.Add("changing " + (e.Language == Language.DE) + " " + e.IsChanging + " " + PlantToolsResources.Culture?.Name);
            EventHandler<LanguageCultureEventArgs> changed = (s, e) => seen.Add("changed " + e.IsChanging + " " + e.IsSettingsChange + " " + PlantToolsResources.Culture?.Name);
            var before = PlantToolsResources.Culture;
            // Starting from null shows that the culture is not yet set while the changing event
            // runs.
            PlantToolsResources.Culture = null;
            PlantToolResources.PlantToolsLanguageChanging += changing;
            PlantToolResources.PlantToolsLanguageChanged += changed;
            try
            {
                PlantToolResources.SetResourcesLanguage(Language.German, true);
                // The changing event runs before the culture is set, and the changed event after
                // it, carrying the settings flag.
                Assert.Equal(new[] { "changing True True ", "changed False True de" }, seen);
                Assert.Equal("de", PlantToolsResources.Culture.Name);
                // No German satellite: the neutral (English) text is used.
                Assert.Equal("English", PlantToolsResources.Language_English);

                // CHT maps to zh-TW.
                PlantToolResources.SetResourcesLanguage(Language.CHT, false);
                Assert.Equal("zh-TW", PlantToolsResources.Culture.Name);
            }
            finally
            {
                // The events and the culture are static, so they are restored for the other tests.
                PlantToolResources.PlantToolsLanguageChanging -= changing;
                PlantToolResources.PlantToolsLanguageChanged -= changed;
                PlantToolsResources.Culture = before;
            }
        }

        [Fact]
        public void ModuleKeys_MapToStringKeys_AndTellExes()
        {
            Assert.Equal("PL", ModuleKey.PlantLinkAPI_CADQ.AsStringKey());
            // Some modules have no string key, and this returns null for them.
            Assert.Null(ModuleKey.MigrationToolEXE.AsStringKey());
            Assert.True(ModuleKey.PlantReporterEXE.IsExe());
            Assert.False(ModuleKey.PlantDataManagerAPI.IsExe());
        }

        [Fact]
        public void DatabaseSchemaChanged_ReachesSubscriber()
        {
            SchemaChangedEventArgs got = null;
            EventHandler<SchemaChangedEventArgs> handler = (s, e) => got = e;
            AllModuleSettings.DatabaseSchemaChanged += handler;
            try
            {
                AllModuleSettings.RaiseDatabaseSchemaChanged(this, "Piping", "Pipe", "Size");
            }
            finally
            {
                AllModuleSettings.DatabaseSchemaChanged -= handler;
            }
            // The handler ran synchronously inside the raise, so got is already set here.
            Assert.Equal("Pipe", got.TableName);
            Assert.Equal("Size", got.ColumnName);
            Assert.False(got.IsExtensionColumn);
        }
    }
}
