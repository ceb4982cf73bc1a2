using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FenroNor.ElriTor;
using FenroNor.ElriTor.Tag;
using FenroNor.PlantToolsCommon;
using Xunit;

namespace PlantTools.Tests
{
    public class ElriTorTests
    {
        // --- small implementations of the host interfaces, as a host would hand them in ---

        /// <summary>Answers interface calls by method name; for the large IDatabase_ contract.</summary>
        private sealed class ByName<T> : RealProxy
        {
            /// <summary>
            /// Every interface call is routed here by method name with its arguments.
            /// </summary>
            private readonly Func<string, object[], object> _answer;
            private ByName(Func<string, object[], object> answer) : base(typeof(T)) { _answer = answer; }
            public static T Create(Func<string, object[], object> answer) => (T)new ByName<T>(answer).GetTransparentProxy();
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Only the return value is sent back: no out arguments, so members with out
                // parameters get nothing.
                return new ReturnMessage(_answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>Object properties kept in a dictionary per object.</summary>
        private sealed class Objects : IObjectDataAccessor
        {
            public readonly Dictionary<PlantObjectId, Dictionary<string, object>> Values = new Dictionary<PlantObjectId, Dictionary<string, object>>();
            /// <summary>
            /// A missing property gives null; an unknown object throws KeyNotFoundException.
            /// </summary>
            public object GetObjectProperty(PlantObjectId objId, string propName) => Values[objId].TryGetValue(propName, out var v) ? v : null;
            /// <summary>
            /// Adds or replaces the value, but the object must already be in Values.
            /// </summary>
            public void SetObjectProperty(PlantObjectId plantObjectId, string propertyName, object value) => Values[plantObjectId][propertyName] = value;
            /// <summary>
            /// Members these tests do not expect throw, so reaching one fails the test.
            /// </summary>
            public object[] GetObjectProperties(PlantObjectId objId, StringCollection propertyNames) => throw new NotSupportedException();
            public string GetObjectPropertyAsString(PlantObjectId objId, string propName) => throw new NotSupportedException();
            public AcquisitionMode GetAcquisitionMode(PlantObjectId plantObjId, string propertyName) => throw new NotSupportedException();
            public void SetObjectProperties(PlantObjectId plantObjectId, List<string> propNames, List<object> values) => throw new NotSupportedException();
            public void SetObjectProperties(PlantObjectId plantObjectId, Dictionary<string, object> propertiesToChange) => throw new NotSupportedException();
            public void SetObjectProperty_Xml(PlantObjectId plantObjectId, string propertyName, object value) => throw new NotSupportedException();
            public void SetObjectProperties_Xml(PlantObjectId plantObjectId, List<string> propNames, List<object> values) => throw new NotSupportedException();
            public void SetObjectProperties_Xml(PlantObjectId plantObjectId, Dictionary<string, object> propertiesToChange) => throw new NotSupportedException();
            public void SetAcquisitionMode(PlantObjectId plantObjId, string propertyName, AcquisitionMode acquisitionMode) => throw new NotSupportedException();
        }

        private sealed class Project : IProjectPart_
        {
            public IDatabase_ Database { get; set; }
            /// <summary>
            /// Only General.Unit answers, with "7"; anything else is null.
            /// </summary>
            public object GetProjectProperty(string category, string property) => category + "." + property == "General.Unit" ? "7" : null;
            public string GetDrawingProperty(string dwgGuid, string category, string property) => dwgGuid + ":" + property;
        }

        /// <summary>A project counter per property name, starting after lastUsed.</summary>
        private sealed class Counters : IAutogenPropertyProvider
        {
            public int LastUsed = 41;
            /// <summary>
            /// Always offers LastUsed + 1, with 41 giving 42, but returns true only for PumpNo.
            /// </summary>
            public bool GetProjectAutogenNextValue(string propName, out int nextValue) { nextValue = LastUsed + 1; return propName == "PumpNo"; }
            public bool GetProjectAutogenPropertyValue(string propName, out int lastUsed, out int increment) => throw new NotSupportedException();
            public void SetProjectAutogenPropertyValue(string propName, int lastUsed) => throw new NotSupportedException();
            public bool GetDrawingAutogenPropertyValue(string dwgGuid, string propName, out int lastUsed, out int increment) => throw new NotSupportedException();
            public bool GetDrawingAutogenNextValue(string dwgGuid, string propName, out int nextValue) => throw new NotSupportedException();
            public void SetDrawingAutogenPropertyValue(string dwgGuid, string propName, int lastUsed) => throw new NotSupportedException();
        }

        /// <summary>
        /// Placed object 12; the id shows up as "_12" in nozzle tags and "[12]" in names.
        /// </summary>
        private static readonly PlantObjectId Pump = new PlantObjectId(12, PlantObjectType.Placed);

        /// <summary>Pump tag "TYPE-UNIT-NUMBER": type from the pump, unit from the project, a numbered part.</summary>
        private static TagFormat PumpFormat() => new TagFormat(new[]
        {
            new TagPart(TagPartType.TargetObject, null, "Type", "AA", "-"),
            new TagPart(TagPartType.Project, "General", "Unit", "NN", "-"),
            new TagPart(TagPartType.TargetObject, null, "Number", "NNN", "", AutoGenPropertyType.Project, "PumpNo"),
        });

        private static TagValueBuilder PumpTag(Objects objects, string initialTag, Counters counters)
        {
            var project = new Project();
            // The project is handed in both as a value source and as the project part.
            return new TagValueBuilder(Pump, PumpFormat(), initialTag, new TagPartValueProvider(project, objects), project, objects, counters);
        }

        // --- tags ---

        [Fact]
        public void TagIsBuiltFromFormatAndValuesWithTheNextNumber()
        {
            var objects = new Objects();
            objects.Values[Pump] = new Dictionary<string, object> { { "Type", "pu" } };

            var builder = PumpTag(objects, null, new Counters());
            // Must run before GetTagValue; it also writes "042" back as the pump's Number.
            builder.FillAutogeneratedFields();
            var tag = builder.GetTagValue(out var sources);

            Assert.Equal("PU-07-042", tag);
            Assert.True(TagUtils.IsComplete(tag));
            Assert.Equal("042", objects.Values[Pump]["Number"]);
            // Only the parts read from the target object count as sources; the project unit does
            // not.
            Assert.Equal(new[] { "Type", "Number" }, sources.ConvertAll(s => s.PropertyName));
            Assert.All(sources, s => Assert.Equal(Pump, s.ObjectId));
        }

        [Fact]
        public void ExistingNumberIsKeptAndTypedPartsSurviveARebuild()
        {
            var objects = new Objects();
            objects.Values[Pump] = new Dictionary<string, object> { { "Type", "pu" }, { "Number", "5" } };
            var counters = new Counters { LastUsed = 99 };

            // The initial tag's values are replaced by current ones, and the stored number 5 is
            // kept although the counter would give 100.
            var builder = PumpTag(objects, "XX-01-005", counters);
            builder.FillAutogeneratedFields();
            Assert.Equal("PU-07-005", builder.GetTagValue());
            // Shown as "005" in the tag but stored unchanged as "5".
            Assert.Equal("5", objects.Values[Pump]["Number"]);

            var typed = new TagFormat(new[] { new TagPart(TagPartType.FormatOnly, null, null, "A*", "-"), new TagPart(TagPartType.Empty, null, null, null, "") });
            // "p-101-a" is split at the first separator: "p" goes to part 0 and upper-cased by A*,
            // and "101-a" goes to the empty part as typed.
            var rebuilt = new TagValueBuilder(Pump, typed, "p-101-a", new TagPartValueProvider(new Project(), objects), null, objects, null);
            Assert.Equal("101-a", rebuilt.GetTagPartValueAsString(1));
            Assert.Equal("P-101-a", rebuilt.GetTagValue());
        }

        [Theory]
        [InlineData("NN*", "42", "42")]
        [InlineData("NNN", "4a", "4a")]
        [InlineData("AAa", "xy", "XY?")]
        [InlineData("A*", "abc", "ABC")]
        [InlineData("AA", "123", "123")]
        [InlineData("NA", "x1", "x1")]
        public void PartMaskFormatsTheValue(string mask, string value, string expected)
        {
            Assert.Equal(expected, new TagPart(TagPartType.FormatOnly, null, null, mask, "").GenerateFormattedValue(value));
        }

        [Fact]
        public void IncompleteAndNozzleTags()
        {
            Assert.Equal("P-1?", TagUtils.MakeTagIncomplete("P-1"));
            // A tag already ending in "?" gets no second one.
            Assert.Equal("P-1?", TagUtils.MakeTagIncomplete("P-1?"));
            Assert.Equal("N1_12", TagUtils.AssembleNozzleTag("N1", Pump));
            // An object that is not placed gives a negative id in the suffix, and the Null id
            // gives the bare nozzle name.
            Assert.Equal("N1_-12", TagUtils.AssembleNozzleTag("N1", new PlantObjectId(12, PlantObjectType.GraphicalNotPlaced)));
            Assert.Equal("N1", TagUtils.AssembleNozzleTag("N1", PlantObjectId.Null));
        }

        // --- P&ID tag formats file ---

        [Fact]
        public void TagFormatsFileIsCreatedAddedToSavedAndLoaded()
        {
            // A unique folder per run, deleted in finally.
            var dir = Path.Combine(Path.GetTempPath(), "elritor-" + Guid.NewGuid().ToString("N"));
            var file = Path.Combine(dir, PIDTagFormats.PIDTagFormatsFolder, PIDTagFormats.PIDTagFormatsConfigurationFile);
            try
            {
                // The folder must exist; Load then creates the missing file.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                var formats = new PIDTagFormats().Load(file);
                Assert.True(File.Exists(file));

                formats.AddTagFormat("Pump", "Pumps", "TYPE-NNN");
                // Adding an existing name replaces its format, so three adds leave two formats.
                formats.AddTagFormat("Pump", "Pumps", "TYPE-UNIT-NNN");
                formats.AddTagFormat("Tank", "Tanks", "T-NN");
                formats.Save();

                var loaded = new PIDTagFormats().Load(file);
                Assert.Equal(2, loaded.TagFormats.Count);
                Assert.Equal("TYPE-UNIT-NNN", loaded.TagFormats.Find(f => f.Name == "Pump").FormatString);
                // A freshly loaded set has no changes until something is added.
                Assert.False(loaded.HasChanges());
                loaded.AddTagFormat("Valve", "Valves", "V-NNN");
                Assert.True(loaded.HasChanges());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void EncryptedV1TagFormatsFileStopsAtThePlaceholderKey()
        {
            var dir = Path.Combine(Path.GetTempPath(), "elritor-" + Guid.NewGuid().ToString("N"));
            var file = Path.Combine(dir, PIDTagFormats.PIDTagFormatsConfigurationFile);
            try
            {
                Directory.CreateDirectory(dir);
                // Bytes that are not a readable formats file make Load throw, and no further file
                // is written next to it.
                File.WriteAllBytes(file, new byte[] { 0x8f, 0x3a, 0x11, 0xc4, 0x5e, 0x07 });
                Assert.Throws<FormatException>(() => new PIDTagFormats().Load(file));
                Assert.Equal(new[] { file }, Directory.GetFiles(dir));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // --- property values with change tracking ---

        [Fact]
        public void PropertyValueChangesAreTrackedAgainstTheSaveCopyAndReset()
        {
            var size = new CategorizedPropertyObject("General", "General", "Nominal Size", "Size", null, 50, false);
            // Spaces in the name become underscores.
            Assert.Equal("Nominal_Size", size.FieldName);
            // Sets the baseline that IsChanged and ResetChanges compare with.
            size.MakeSaveCopy();
            Assert.False(size.IsChanged);

            size.ValueObject = 65;
            Assert.True(size.IsChanged);
            // == holds for Clone but not for Copy.
            Assert.True(size.Clone() == size);
            Assert.False(size.Copy() == size);

            size.ResetChanges();
            Assert.False(size.IsChanged);
            // Reset restores the baseline 50, read back as the string "50".
            Assert.Equal("50", size.Value);
        }

        // --- picklists, inch and mm values ---

        [Fact]
        public void PicklistValuesSortByInchOrMmValue()
        {
            var list = new PicklistItemCollection();
            foreach (var v in new[] { "10", "1\"", "2", "1/2\"", "1 1/2\"", "B", "A" })
                list.Add(new PicklistItem(v, null));

            // Numbers sort by value as given: 1/2" is 0.5, then 1, 1.5, 2 and 10 (not "10" before
            // "2" as text), and text values come last in alphabetical order.
            Assert.Equal(new[] { "1/2\"", "1\"", "1 1/2\"", "2", "10", "A", "B" }, list.GetSortedValues());
        }

        [Fact]
        public void InchAndMmValuesAreParsed()
        {
            Assert.True(FormatUtils.IsInchValue("1 1/2\"", out var inch));
            Assert.Equal(1.5, inch);
            Assert.False(FormatUtils.IsInchValue("25", out _));
            Assert.Equal(25.0, FormatUtils.GetMmOrInchValue("25"));
            // Non-numeric text gives double.MinValue, an empty string throws, and the Try form
            // returns null for null.
            Assert.Equal(double.MinValue, FormatUtils.GetMmOrInchValue("DN"));
            Assert.Throws<ArgumentNullException>(() => FormatUtils.GetMmOrInchValue(""));
            Assert.Null(FormatUtils.TryGetMmOrInchValue(null));
        }

        // --- object names ---

        [Fact]
        public void ObjectNamesShowClassTagAndRow()
        {
            // Only the class name and its display name are answered; every other call gets null.
            var db = ByName<IDatabase_>.Create((method, args) =>
                method == "GetObjectClassName" ? "CentrifugalPump" :
                method == "GetLocalizedClassDisplayName" && (string)args[0] == "CentrifugalPump" ? "Centrifugal Pump" : null);

            // The flag adds the class display name; a null tag gives the class with the id, and
            // the Null id gives null.
            Assert.Equal("Centrifugal Pump P-101 [12]", PlantObjectNameGenerator.GenerateName(Pump, db, "P-101", true));
            Assert.Equal("P-101 [12]", PlantObjectNameGenerator.GenerateName(Pump, db, "P-101"));
            Assert.Equal("Centrifugal Pump [12]", PlantObjectNameGenerator.GenerateName(Pump, db, (string)null));
            Assert.Null(PlantObjectNameGenerator.GenerateName(PlantObjectId.Null, db, "P-101"));
        }

        // --- colour schemes ---

        [Fact]
        public void ColourSchemesMapToSkinNamesAndBack()
        {
            foreach (var scheme in new[] { ColorScheme.Dark, ColorScheme.Light, ColorScheme.Dark2020 })
                Assert.Equal(scheme, scheme.GetSkinName().GetColorSchemeFromSkinName());
            Assert.Equal("DevExpress Style", ColorScheme.None.GetSkinName());
            // An unknown skin name falls back to Light.
            Assert.Equal(ColorScheme.Light, "Unknown skin".GetColorSchemeFromSkinName());
        }

        // --- PlantTools.zip store ---

        [Fact]
        public void ZipStoreAddsReadsRenamesRemovesWithBackupAndLocks()
        {
            var project = Path.Combine(Path.GetTempPath(), "elritor-" + Guid.NewGuid().ToString("N"));
            var tools = Path.Combine(project, "ACPlantTools");
            var a = Path.Combine(tools, "Specs", "a.xml");
            var b = Path.Combine(tools, "Specs", "b.xml");
            try
            {
                var zip = new PTZipFileManager(project);
                zip.AddFileToZip(a, "<a>1</a>");
                // A second add keeps the previous content as ".bak".
                zip.AddFileToZip(a, "<a>2</a>");
                Assert.Equal("<a>2</a>", zip.ReadFileFromZip(a));
                Assert.Equal("<a>1</a>", zip.ReadFileFromZip(a + ".bak"));

                zip.RenameFileInZip(a, b);
                Assert.False(zip.FileExists(a));
                Assert.Equal("<a>2</a>", zip.ReadFileFromZip(b));

                // Removing keeps the last content as ".bak", so the Specs directory still exists.
                zip.RemoveFileFromZip(b);
                Assert.False(zip.FileExists(b));
                Assert.Equal("<a>2</a>", zip.ReadFileFromZip(b + ".bak"));
                Assert.True(zip.DirectoryExists(Path.Combine(tools, "Specs")));

                Assert.False(zip.IsZipFileLocked());
                zip.CreateLockFile();
                Assert.True(zip.IsZipFileLocked());
                // The lock records the current user and a time.
                Assert.Equal(Environment.UserName, zip.GetLockInfo(out var lockTime).User);
                Assert.NotNull(lockTime);
                zip.RemoveLockFile();
                Assert.False(zip.IsZipFileLocked());
            }
            finally
            {
                Directory.Delete(project, true);
            }
        }
    }
}
