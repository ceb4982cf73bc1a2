/*
 * Runs the shared non-UI helpers through xUnit facts, one helper area per test. xUnit builds a new
 * instance for every fact, so each test gets its own empty temporary folder: the constructor
 * creates it and Dispose deletes it. WriteFile is the usual way to put a small input file there.
 * Tests that touch process-wide state, such as the log repository, static language events, the
 * thread culture or keys under the current user's registry hive, undo or remove it in finally
 * blocks. The expected values in the assertions record what the helpers return, which inputs throw
 * and which side files appear.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Xml.Serialization;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolsCommon.Sort;
using log4net;
using Xunit;

// The namespace starts with "FenroNor" so that the default log configuration, which writes the
// "FenroNor" logger hierarchy, writes these tests' log lines too.
namespace FenroNor.PlantToolsCommon.Tests
{
    /// <summary>
    /// 004 PlantToolsCommon, non-UI jobs: logging, settings, INI and path templates, command line,
    /// crypto, locking info, filters and sort strings.
    /// </summary>
    public class CommonTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps repeated or parallel runs from sharing or deleting each
        /// other's files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "CommonTests_" + Guid.NewGuid().ToString("N"));

        public CommonTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Recursive delete removes everything the test wrote. An IOException, such as a file
            // still held open, is swallowed so that a passing test does not fail during cleanup.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Writes each string as a line followed by a newline, which is why a later assertion
        /// expects "one" plus Environment.NewLine. Returns the full path, so an input file can be
        /// built inside an argument list.
        /// </summary>
        private string WriteFile(string name, params string[] lines)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void LogHelper_WritesToTheDefaultLogFile()
        {
            // The default repository is configured once per process by the first Log() call,
            // which may be another test's on another thread, so wait until its file appender is there.
            LogHelper.Log().Info("common-log-start");
            // The first try is immediate and the next 49 wait 100 ms each, so the test waits at
            // most about 4.9 seconds for LogFileName to become non-empty.
            string logFile = null;
            for (int i = 0; i < 50 && string.IsNullOrEmpty(logFile); i++)
            {
                System.Threading.Thread.Sleep(i == 0 ? 0 : 100);
                logFile = LogHelper.LogFileName;
            }
            Assert.False(string.IsNullOrEmpty(logFile));

            string marker = "common-log-" + Guid.NewGuid().ToString("N");
            LogHelper.Log().Info(marker);
            // FileShare.ReadWrite is needed because the log appender may still hold the file open
            // for writing while the test reads it.
            using (var reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains(marker, reader.ReadToEnd());
            }
        }

        [Fact]
        public void LogHelper_MainModuleGetsItsOwnRepository()
        {
            // A fixed name: CreateRepository records every module in %TEMP%\PlantToolsLogKeys.bak.
            string name = "CommonTestsModule";
            // A run-only dynamic assembly has exactly the fixed simple name, so the expected
            // repository name and marker file path are known in advance.
            Assembly module = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Run);
            // The test expects CreateRepository, when its second argument is true, to leave this
            // marker file in the temp folder.
            string marker = Path.Combine(Path.GetTempPath(), name + ".IsMainLogResource");
            try
            {
                var repository = LogHelper.CreateRepository(module, true);
                Assert.Equal(name, repository.Name);
                Assert.True(File.Exists(marker));
                // A second call for the same module must return the same repository object, not
                // build a new one.
                Assert.Same(repository, LogHelper.CreateRepository(module, true));
            }
            finally
            {
                // The marker lives in the shared temp folder, outside _dir, so Dispose would not
                // remove it.
                File.Delete(marker);
            }
        }

        [Fact]
        public void ExceptionTraceHelper_JoinsTheMessageChain()
        {
            var ex = new InvalidOperationException("A", new IOException("B", new ArgumentException("C")));
            // With a limit of 10 all three messages are joined with the separator. With a limit of
            // 2 and the last argument true, the expected result is only "B".
            Assert.Equal("A | B | C", ExceptionTraceHelper.GetExceptionMessages(ex, " | ", 10));
            Assert.Equal("B", ExceptionTraceHelper.GetExceptionMessages(ex, " | ", 2, true));
        }

        [Fact]
        public void BaseSettings_SaveKeepsABakCopyAndChecksTheVersion()
        {
            string file = Path.Combine(_dir, "sub", "settings.xml");
            var settings = new BaseSettings { AutomaticUpdateCheck = true };
            // The "sub" folder does not exist yet, so this first save must create it. No .bak copy
            // is expected because there was no earlier file to back up.
            settings.ToXmlFile(file);
            Assert.False(File.Exists(file + ".bak"));

            var loaded = BaseSettingsRaw.FromXmlFile(file);
            Assert.Equal(file, loaded.FileName);
            Assert.True(loaded.AutomaticUpdateCheck);
            loaded.AutomaticUpdateCheck = false;
            // Save writes back to the FileName that FromXmlFile recorded. The checks below show
            // the old contents, with the flag still true, moved into file.bak.
            loaded.Save();

            Assert.False(BaseSettingsRaw.FromXmlFile(file).AutomaticUpdateCheck);
            Assert.True(BaseSettingsRaw.FromXmlFile(file + ".bak").AutomaticUpdateCheck);

            // With version 1 the copy is named with a ".v1" suffix after ".bak".
            BaseSettingsRaw.CreateBakFile(file, 1);
            Assert.True(File.Exists(file + ".bak.v1"));

            // The supported version is passed in: SettingsVersion is static and other settings classes change it.
            string v3 = WriteFile("v3.xml", "<BaseSettings><SettingsVersion>3</SettingsVersion></BaseSettings>");
            // A file version of 3 is accepted when 5 is supported. When only 2 is supported it
            // throws, unless allowHigherVersion lets the higher version through.
            Assert.Equal(3, BaseSettingsRaw.GetVersion(v3, 5));
            Assert.Throws<SettingsException>(() => BaseSettingsRaw.GetVersion(v3, 2));
            Assert.Equal(3, BaseSettingsRaw.GetVersion(v3, 2, allowHigherVersion: true));
            // An older layout with a Settings root and a Version element reads as 2. A file with
            // no version element at all defaults to 1.
            Assert.Equal(2, BaseSettingsRaw.GetVersion(WriteFile("old.xml", "<Settings><Version>2</Version></Settings>"), 5));
            Assert.Equal(1, BaseSettingsRaw.GetVersion(WriteFile("none.xml", "<Settings/>"), 5));
            // A missing file is reported as a SettingsException, not as a file-system exception.
            Assert.Throws<SettingsException>(() => BaseSettingsRaw.FromXmlFile(Path.Combine(_dir, "missing.xml")));
        }

        [Fact]
        public void ConnectionSettings_ValidatesClonesAndReverts()
        {
            var conn = new ConnectionSettings
            {
                ProxySettingsType = ProxySettingsType.Custom,
                ProxyServerName = "",
                ProxyServerPort = 8080,
                UserName = "",
                Password = "",
            };
            // A custom proxy with an empty server name fails validation and passes once a name is
            // set. Enabling specific credentials then also requires a non-empty user name.
            Assert.Throws<ValidationException>(() => conn.Validate());
            conn.ProxyServerName = "proxy.local";
            conn.Validate();
            conn.UseSpecificCredentials = true;
            Assert.Throws<ValidationException>(() => conn.Validate());
            conn.UserName = "jane";
            conn.Validate();

            // MakeSaveCopy stores the current values as the baseline that HasChanges and
            // RevertChanges compare against.
            conn.MakeSaveCopy();
            Assert.False(conn.HasChanges());
            var clone = conn.Clone();
            // The == operator is expected to compare values: the clone is equal to the original
            // yet a different object.
            Assert.True(clone == conn);
            Assert.NotSame(clone, conn);

            conn.ProxyServerPort = 3128;
            Assert.True(conn.HasChanges());
            // Reverting restores the saved port of 8080 and clears HasChanges.
            conn.RevertChanges();
            Assert.Equal(8080, conn.ProxyServerPort);
            Assert.False(conn.HasChanges());

            // Reverting without a save copy goes back to fresh settings, whose strings are null.
            conn.SaveCopy = null;
            conn.RevertChanges();
            Assert.Null(conn.ProxyServerName);
            Assert.Null(conn.Clone().UserName);
        }

        [Fact]
        public void BaseSettings_SavingAProxyPasswordFailsOnThePlaceholderKey()
        {
            string file = Path.Combine(_dir, "pw.xml");
            var settings = new BaseSettings();
            bool changed = false;
            // Assigning a new ConnectionSettings object is expected to raise
            // ConnectionSettingsChanged, which this flag records.
            settings.ConnectionSettingsChanged += (s, e) => changed = true;
            settings.ConnectionSettings = new ConnectionSettings { ProxySettingsType = ProxySettingsType.IE };
            Assert.True(changed);

            settings.Save(file);
            // The IE proxy type must survive a save and a reload.
            Assert.Equal(ProxySettingsType.IE, BaseSettingsRaw.FromXmlFile(file).ConnectionSettings.ProxySettingsType);

            settings.ConnectionSettings.Password = "secret";
            // Once the proxy settings carry a password, Save is expected to throw
            // SettingsException, while the same settings without a password saved above.
            Assert.Throws<SettingsException>(() => settings.Save(file));
        }

        [Fact]
        public void LanguageManager_UpdateLanguageAnnouncesTheCurrentLanguage()
        {
            // One handler collects both the changing and the changed events, in the order they are
            // raised.
            var seen = new System.Collections.Generic.List<LanguageCultureEventArgs>();
            EventHandler<LanguageCultureEventArgs> handler = (s, e) => seen.Add(e);
            // These are static events, so the finally block unsubscribes; otherwise later tests
            // would keep adding to this list.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanging += handler;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += handler;
            try
            {
                LanguageManager.Instance.UpdateLanguage(true);
            }
            finally
            {
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanging -= handler;
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= handler;
            }
            Language current = LanguageManager.Instance.CurrentLanguage;
            // UpdateLanguage(true) must announce the current language twice, once as changing and
            // once as changed, both marked as a settings change.
            Assert.Contains(seen, e => e.IsChanging && e.Language == current && e.IsSettingsChange);
            Assert.Contains(seen, e => !e.IsChanging && e.Language == current && e.IsSettingsChange);

            // The culture id is a hexadecimal string: parsed back with NumberStyles.HexNumber it
            // must map to the same language. The unknown id 9999 falls back to EN.
            Assert.Equal("407", LanguageHelper.GetLanguageCultureId(Language.DE));
            Assert.Equal(Language.DE, LanguageHelper.GetLanguage(int.Parse(LanguageHelper.GetLanguageCultureId(Language.DE), NumberStyles.HexNumber)));
            Assert.Equal(Language.EN, LanguageHelper.GetLanguage(9999));
            // The converter's display text is expected to equal the resource string for the
            // language.
            Assert.Equal(FenroNor.PlantToolResources.Resources.PlantToolsResources.Language_German,
                new LanguageConverter(typeof(Language)).ConvertToString(Language.DE));
        }

        [Fact]
        public void AutoCADVersionsAndMostRecentlyUsedProjects()
        {
            // Version helpers: a Version with major 24 maps to v2024, a name containing 2023 maps
            // to v2023, and a name without a year throws ArgumentOutOfRangeException.
            Assert.Equal(AutoCADVersion.v2024, AutoCADVersionHelper.GetVersionFromMajor(new Version(24, 3, 1)));
            Assert.Equal(AutoCADVersion.v2023, AutoCADVersionHelper.GetAutoCADVersionFromString("Plant 3D 2023"));
            Assert.Throws<ArgumentOutOfRangeException>(() => AutoCADVersionHelper.GetAutoCADVersionFromString("Plant 3D"));
            Assert.Equal("2021", AutoCADVersionHelper.GetGlobalLibAutoCADVersionSubPath(AutoCADVersion.v2021));
            Assert.Equal("2021", AutoCADVersionHelper.GetAutoCADVersionDisplayName(AutoCADVersion.v2021));

            // A unique application name gives the test its own registry subkey, which the finally
            // block deletes.
            string app = "CommonTests_" + Guid.NewGuid().ToString("N");
            string project = WriteFile("Project.xml", "<Project/>");
            try
            {
                // One entry carries a name after "?" and one is a bare path. Both are expected to
                // read back in the order saved.
                MruProjectUtil.SaveMostRecentlyUsedProjects(app, AutoCADVersion.v2024, new StringCollection { project + "?Pump", project });
                StringCollection mru = MruProjectUtil.MostRecentlyUsedProjects(app, AutoCADVersion.v2024);
                Assert.Equal(2, mru.Count);

                // The split puts the text before "?" into the path and the text after it into the
                // name.
                MruProjectUtil.MostRecentlyUsedProjectSplit(mru[0], out string path, out string name);
                Assert.Equal(project, path);
                Assert.Equal("Pump", name);
                MruProjectUtil.MostRecentlyUsedProjectSplit(mru[1], out path, out name);
                // For a bare path, the expected name is the name of the folder that holds the
                // file.
                Assert.Equal(new DirectoryInfo(_dir).Name, name);
            }
            finally
            {
                // With false as the second argument, DeleteSubKeyTree does not throw if the key
                // was never created.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(RegistrySettings.RegKeyHKCUuRelativeDefault + app, false);
            }
        }

        [Fact]
        public void StringUtils_ComparesNaturallyAndConvertsInches()
        {
            // Digit runs are compared as numbers, so "P-2" sorts before "P-10". Inch sizes are
            // compared by value, so 2" sorts after 1 1/2".
            Assert.True(StringUtils.NaturalCompare("P-2", "P-10") < 0);
            Assert.True(StringUtils.NaturalCompare("2\" pipe", "1 1/2\" pipe") > 0);
            // 1 1/2 inches gives 1.5, written with eight integer and eight fraction digits in the
            // current culture, just as the expected value is built.
            Assert.Equal(1.5.ToString("00000000.00000000"), StringUtils.InchToDecimal("1 1/2\""));
            // CompareStrings ignores case by default and respects case when Ordinal is passed.
            Assert.True(StringUtils.CompareStrings("Pump", "PUMP"));
            Assert.False(StringUtils.CompareStrings("Pump", "PUMP", StringComparison.Ordinal));
            // Surrounding spaces and letter case are ignored. With the second argument true, "yes"
            // also reads as true.
            Assert.True(StringUtils.StringToBool(" TRUE "));
            Assert.True(StringUtils.StringToBool("yes", true));
            // The hash must be deterministic for the same input and must differ for different
            // inputs.
            Assert.Equal(StringUtils.SHA256Hash("a"), StringUtils.SHA256Hash("a"));
            Assert.NotEqual(StringUtils.SHA256Hash("a"), StringUtils.SHA256Hash("b"));
        }

        [Fact]
        public void FileUtils_RotatesSaveCopiesAndPathHelperComparesFiles()
        {
            // A unique file name is needed because the rotated copy goes to the shared temp
            // folder, where other runs could collide.
            string file = WriteFile("copy_" + Guid.NewGuid().ToString("N") + ".xml", "one");
            string rotated = Path.Combine(Path.GetTempPath(), Path.GetFileName(file) + ".ba0");
            try
            {
                // MakeSaveCopy returns the path of the ".bak" copy it wrote.
                Assert.Equal(file + ".bak", FileUtils.MakeSaveCopy(file));
                File.WriteAllText(file, "two");
                // Second call: the existing .bak, still holding the first contents, is expected to
                // move to %TEMP% with a ".ba0" suffix. The new .bak gets the current text "two".
                FileUtils.MakeSaveCopy(file);
                Assert.Equal("two", File.ReadAllText(file + ".bak"));
                Assert.Equal("one" + Environment.NewLine, File.ReadAllText(rotated));

                // Expected results: 1 for the file and its .bak, which both hold "two"; 0 against
                // the rotated copy, whose text differs; -1 when the other file does not exist.
                Assert.Equal(1, PathHelper.CompareFiles(file, file + ".bak"));
                Assert.Equal(0, PathHelper.CompareFiles(file, rotated));
                Assert.Equal(-1, PathHelper.CompareFiles(file, Path.Combine(_dir, "missing")));
                // Only the .bak copy matches in _dir. The rotated copy sits in the temp folder,
                // not here.
                Assert.Single(PathUtils.FilterFiles(_dir, "bak"));
                Assert.False(FileUtils.IsFileInUse(file));

                // FileRecycle takes the one file and its backups, not same-named files in subfolders.
                string nested = Path.Combine(Directory.CreateDirectory(Path.Combine(_dir, "sub")).FullName, Path.GetFileName(file));
                File.WriteAllText(nested, "three");
                // FileRecycle is an extension on the path string. It returns true and removes the
                // file together with its .bak.
                Assert.True(file.FileRecycle());
                Assert.False(File.Exists(file) || File.Exists(file + ".bak"));
                Assert.True(File.Exists(nested));
            }
            finally
            {
                // The rotated copy is outside _dir, so it has to be deleted here.
                File.Delete(rotated);
            }
        }

        [Fact]
        public void Collections_SerializeAndKeepSeveralValuesPerKey()
        {
            // Round trip through XmlSerializer. Assert.Equal then compares the two dictionaries
            // entry by entry as key/value pairs.
            var dict = new SerializableDictionary<string, int> { { "seats", 5 }, { "borrowed", 2 } };
            var serializer = new XmlSerializer(typeof(SerializableDictionary<string, int>));
            var writer = new StringWriter();
            serializer.Serialize(writer, dict);
            var back = (SerializableDictionary<string, int>)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(dict, back);

            // Two values are kept under one key. Removing one leaves the other. GetValues with
            // true returns an empty sequence for an unknown key.
            var multi = new MultiValueDictionary<string, string>();
            multi.Add("pump", "P-101");
            multi.Add("pump", "P-102");
            Assert.True(multi.ContainsValue("pump", "P-102"));
            multi.Remove("pump", "P-101");
            Assert.Equal(new[] { "P-102" }, multi.GetValues("pump", true));
            Assert.Empty(multi.GetValues("valve", true));
        }

        [Fact]
        public void ColorProcessing_ConvertsBetweenAcadColorsAndRgb()
        {
            // Converting the first palette color and decoding it back gives palette index 1.
            string red = ColorProcessing.ConvertRgbToAcCmColor(ColorProcessing.AcadColors[0]);
            Assert.True(ColorProcessing.ConvertAcCmColorToRgb(long.Parse(red), out _, out _, out _, out short index));
            Assert.Equal(1, index);

            var custom = System.Drawing.Color.FromArgb(1, 2, 3);
            // An RGB value that is not in the palette decodes with index -1 and keeps the exact
            // ARGB value.
            Assert.True(ColorProcessing.ConvertAcCmColorToRgb(long.Parse(ColorProcessing.ConvertRgbToAcCmColor(custom)), out var rgb, out _, out _, out index));
            Assert.Equal(-1, index);
            Assert.Equal(custom.ToArgb(), rgb.ToArgb());

            // The ByLayer constant decodes successfully with the byLayer flag set.
            Assert.True(ColorProcessing.ConvertAcCmColorToRgb(ColorProcessing.AcCmColorByLayerIndex, out _, out _, out bool byLayer, out _));
            Assert.True(byLayer);
        }

        [Fact]
        public void CommonHelpers_SortPlaceParseMatchAndListAsDocumented()
        {
            var nodes = new System.Collections.ArrayList();
            // With these flags the expected order ignores case and compares digit runs
            // numerically: "p-9" before "P-10" before "P-100", and "alpha" before "Zeta".
            foreach (string text in new[] { "Zeta", "P-100", "notes", "P-10", "alpha", "p-9" }) nodes.Add(new System.Windows.Forms.TreeNode(text));
            nodes.Sort(new FenroNor.UIElements.NodeSorter(false, true, true, true));
            Assert.Equal(new[] { "alpha", "notes", "p-9", "P-10", "P-100", "Zeta" }, Array.ConvertAll(nodes.ToArray(), n => ((System.Windows.Forms.TreeNode)n).Text));

            // A manual start position fixes where the form appears, so the expected center can be
            // computed from its Bounds.
            using (var form = new System.Windows.Forms.Form { StartPosition = System.Windows.Forms.FormStartPosition.Manual, Location = new System.Drawing.Point(300, 200) })
            using (var manager = new DevExpress.XtraSplashScreen.SplashScreenManager())
            {
                var control = new System.Windows.Forms.UserControl { Location = new System.Drawing.Point(10, 20) };
                form.Controls.Add(control);
                form.Show();
                // For a form, the wait form is placed at the center of the form's bounds. For a
                // child control, it goes to the center of the control's client area in screen
                // coordinates.
                Extensions.SplashScreenManagerExtension.SetWaitFormLocation(manager, form);
                Assert.Equal(new System.Drawing.Point(form.Bounds.X + form.Width / 2, form.Bounds.Y + form.Height / 2), manager.SplashFormLocation);
                Extensions.SplashScreenManagerExtension.SetWaitFormLocation(manager, control);
                System.Drawing.Rectangle onScreen = control.RectangleToScreen(control.ClientRectangle);
                Assert.Equal(new System.Drawing.Point(onScreen.X + onScreen.Width / 2, onScreen.Y + onScreen.Height / 2), manager.SplashFormLocation);
            }

            // The language is read from the text of each registry key. The test expects FR for the
            // first key and HU for the second.
            var definition = new AutoCADVersions.AutocadDefinition { AcadLanguageRegistryKey = @"R24.3\ACAD-7101:40C", PlantLanguageRegistryKey = @"R24.3\ACAD-7101:40E" };
            Assert.Equal(Language.FR, definition.AcadLanguage);
            Assert.Equal(Language.HU, definition.PlantLanguage);

            Assert.Equal(1, ColorProcessing.GetAutocadColorIndexFromColor(System.Drawing.Color.Red));

            var variables = new PathVariables();
            // Only a smoke check: reading environment variables must not throw, and the sorted
            // path list must not be null.
            variables.GetEnvironmentVariables();
            variables.GetEnvironmentPathVariables(out List<string> sortedPaths);
            Assert.NotNull(sortedPaths);
        }

        [Fact]
        public void Mailer_SendsTheMailThroughTheGivenSmtpServer()
        {
            // A minimal SMTP server on this machine that accepts one mail and records what it got.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the operating system choose a free port, which the Mailer reads back
            // from LocalEndpoint.
            listener.Start();
            var received = new System.Text.StringBuilder();
            // The server task accepts one client, answers the SMTP commands the test expects, and
            // records every line it receives, including the message body.
            var server = System.Threading.Tasks.Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream))
                using (var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" })
                {
                    // The greeting goes first because the SMTP client waits for it before sending
                    // EHLO or HELO.
                    writer.WriteLine("220 test");
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        received.AppendLine(line);
                        // After DATA, body lines are recorded without a reply until the lone "."
                        // that ends the message.
                        if (line.StartsWith("DATA")) { writer.WriteLine("354 go on"); continue; }
                        if (line == ".") { writer.WriteLine("250 queued"); continue; }
                        // QUIT ends the loop, so the task finishes and the Wait below can succeed.
                        if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                        if (line.StartsWith("EHLO") || line.StartsWith("HELO") || line.StartsWith("MAIL") || line.StartsWith("RCPT")) writer.WriteLine("250 ok");
                    }
                }
            });

            try
            {
                var mailer = new Mailer("tools@plant.example", "user", "pw", "127.0.0.1", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port);
                mailer.AddContact("jane@plant.example");
                mailer.AddContact("joe@plant.example");
                mailer.Send("Licence report", "See attachment", WriteFile("report.txt", "seats: 5"));
                // Waits up to 10 seconds for the session to end. A false result fails the test
                // instead of hanging it.
                Assert.True(server.Wait(10000));
            }
            finally
            {
                // Stop sits in finally so the listener is closed even when Send throws.
                listener.Stop();
            }

            string mail = received.ToString();
            // Each contact must be sent as its own RCPT TO, and the attachment's file name must
            // appear in the message.
            Assert.Contains("RCPT TO:<jane@plant.example>", mail);
            Assert.Contains("RCPT TO:<joe@plant.example>", mail);
            Assert.Contains("Subject: Licence report", mail);
            Assert.Contains("report.txt", mail);
        }

        [Fact]
        public void IniParser_ResolvesVariablesWithinTheSection()
        {
            // Input with a key before any section, a comment line, a chain of variable references,
            // and one malformed reference.
            string ini = WriteFile("a.ini",
                "top=1",
                "[Paths]",
                "; comment",
                "root=C:\\p",
                "bin=$(root)\\bin",
                "tools=$(bin)\\tools",
                "odd=a)b$(c");
            var parser = new IniParser(ini);

            Assert.True(parser.HasSection("Paths"));
            Assert.Equal("$(bin)\\tools", parser.GetValue("Paths", "tools"));
            // GetValue returns the raw text. Resolving repeats inside the same section:
            // $(bin)\tools, then $(root)\bin\tools, then C:\p\bin\tools.
            Assert.Equal("C:\\p\\bin\\tools", parser.GetResolvedValue("Paths", "tools"));
            // A ")" only before the "$(" names no variable: the value comes back as it is, at once.
            var odd = System.Threading.Tasks.Task.Run(() => parser.GetResolvedValue("Paths", "odd"));
            // Resolving runs on a task with a 5-second limit, so a resolution that never ends
            // fails the test rather than blocking the run.
            Assert.True(odd.Wait(5000));
            Assert.Equal("a)b$(c", odd.Result);
            // The Try methods return null for a missing key or section, while GetValue throws
            // IniParserException.
            Assert.Null(parser.TryGetValue("Paths", "missing"));
            Assert.Null(parser.TryGetResolvedValue("Nope", "root"));
            Assert.Throws<IniParserException>(() => parser.GetValue("Paths", "missing"));
        }

        [Fact]
        public void PathVariables_SolvesVariablesAndCountsPastExistingFiles()
        {
            var variables = new PathVariables();
            // Root is defined as a path variable and Name as a plain variable. The templates below
            // depend on that difference.
            variables.DefinePathVariable("Root");
            variables.SetVariableValue("Root", _dir);
            variables.DefineVariable("Name");
            variables.SetVariableValue("Name", "Plan");
            // Plan_1.zip already exists, so the counter [C] has to move past it.
            File.WriteAllText(Path.Combine(_dir, "Plan_1.zip"), "");

            // Trace: [Root]\[Name]_[C] becomes _dir\Plan_1, which exists, so the counter gives
            // Plan_2, and the "zip" extension is appended.
            string solved = variables.SolvePath("[Root]\\[Name]_[C]", true, "zip");
            Assert.Equal(Path.Combine(_dir, "Plan_2.zip"), solved);
            Assert.Equal("x_Plan", "x_[Name]".ProcessVariables(variables));

            string today = DateTime.Now.ToString("yyyyMMdd");
            // [D:YYYYMMDD] is expected to become today's date in the same form that "yyyyMMdd"
            // gives.
            Assert.Equal(Path.Combine(_dir, "Plan" + today + ".zip"), variables.SolvePath("[Root]\\[Name][D:YYYYMMDD]", true, "zip"));
        }

        [Fact]
        public void PathVariables_RejectsBadTemplates()
        {
            var variables = new PathVariables();
            variables.DefinePathVariable("Root");
            variables.SetVariableValue("Root", _dir);
            variables.DefinePathVariable("Other");
            variables.SetVariableValue("Other", _dir);

            // Each of these is rejected: a template that does not start with a path variable, two
            // path variables, an unknown variable, and an unclosed bracket.
            Assert.Throws<SyntaxException>(() => variables.SolvePath("relative\\file", true, "zip"));
            Assert.Throws<SyntaxException>(() => variables.SolvePath("[Root]\\[Other]\\f", true, "zip"));
            Assert.Throws<SyntaxException>(() => variables.SolvePath("[Root]\\[Unknown]", true, "zip"));
            Assert.Throws<SyntaxException>(() => variables.SolvePath("[Root]\\[Name", true, "zip"));
            // Assert.Throws checks the exact type, so the template that points to a missing file
            // must throw exactly SystemException, not a subclass.
            Assert.Throws<SystemException>(() => variables.SolvePath("[Root]\\missing", true, "txt"));
        }

        [Fact]
        public void CmdLineArguments_ParsesDefinedArguments()
        {
            var def = new CmdLineArgumentsDefinition();
            // The assertions below show that /project must be present and takes a value, while
            // /silent is optional.
            def.AddArgumentType("/project", true, true);
            def.AddArgumentType("/silent", false, false);

            // The argument name matches regardless of case, and the quotes around the value are
            // removed.
            var args = new CmdLineArguments(def, new[] { "/PROJECT", "\"C:\\a b\\p.xml\"", "/silent" });
            Assert.Equal("C:\\a b\\p.xml", args.GetArgumentValue("/project"));
            Assert.True(args.IsArgumentPresent("/silent"));

            Assert.Throws<CmdLineArgumentsException>(() => new CmdLineArguments(def, new[] { "/silent" }));
            // An undefined argument throws unless the third constructor argument is true. In that
            // case the defined ones still parse.
            Assert.Throws<CmdLineArgumentsException>(() => new CmdLineArguments(def, new[] { "/project", "x", "/other" }));
            Assert.Equal("x", new CmdLineArguments(def, new[] { "/project", "x", "/other" }, true).GetArgumentValue("/project"));
        }

        public class CryptoSample
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void CryptoHelper_AesFileAndTextAndRsaRoundTrip()
        {
            string key, iv;
            // A fresh random key and IV, encoded in Base64, which is the form the helper's string
            // parameters take.
            using (var aes = Aes.Create())
            {
                key = Convert.ToBase64String(aes.Key);
                iv = Convert.ToBase64String(aes.IV);
            }

            string file = Path.Combine(_dir, "obj.enc");
            CryptoHelper.SymEncrypt(file, new CryptoSample { Name = "pump", Count = 3 }, key, iv);
            // The encrypted file must not contain the plain property value.
            Assert.DoesNotContain("pump", File.ReadAllText(file));
            var back = (CryptoSample)CryptoHelper.SymDecrypt(file, typeof(CryptoSample), key, iv);
            Assert.Equal("pump", back.Name);
            Assert.Equal(3, back.Count);

            string cipher = CryptoHelper.SymEncryptText("secret", key, iv);
            Assert.NotEqual("secret", cipher);
            Assert.Equal("secret", CryptoHelper.SymDecryptText(cipher, key, iv));

            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                // The public-key XML encrypts and the XML that includes the private key decrypts.
                string encrypted = CryptoHelper.RSAEncrypt(rsa.ToXmlString(false), "licence");
                Assert.Equal("licence", CryptoHelper.RSADecrypt(rsa.ToXmlString(true), encrypted));
            }
        }

        [Fact]
        public void LockingInfo_RoundTripsThroughXml()
        {
            string file = Path.Combine(_dir, "lock.xml");
            var info = LockingInfo.WithUser("jane");
            info.ApplicationName = "ElriTor";
            info.ToXmlFile(file);

            var back = LockingInfo.FromXmlFile(file);
            // Equality is value based: the reloaded object equals the saved one but differs from
            // LockingInfo.Current.
            Assert.Equal(info, back);
            Assert.Equal("jane", back.User);
            Assert.NotEqual(LockingInfo.Current, back);
            // The caller must learn that no lock file was written.
            Assert.ThrowsAny<IOException>(() => info.ToXmlFile(Path.Combine(_dir, "missing", "lock.xml")));
        }

        [Fact]
        public void FilterUtils_BuildsSortAndFilterStrings()
        {
            var levels = new List<SortLevel>
            {
                new SortLevel { Column = "Tag" },
                new SortLevel(),
                new SortLevel { Column = "Size", SortOrder = SortOrderType.Descending },
            };
            // Levels without a column are skipped, and Descending adds " DESC". A list holding
            // only empty levels yields null.
            Assert.Equal("[Tag],[Size] DESC", FilterUtils.CreateSortString(levels));
            Assert.Null(FilterUtils.CreateSortString(new List<SortLevel> { new SortLevel() }));
            Assert.False(new SortLevel().IsValid);

            // Both parts are wrapped in parentheses and joined with AND by default. An empty part
            // returns the other one unchanged.
            Assert.Equal("(a) AND (b)", FilterUtils.CombineFilters("a", "b"));
            Assert.Equal("b", FilterUtils.CombineFilters("", "b"));
            Assert.Equal("(a) OR (b)", FilterUtils.CombineFilters("a", "b", "OR"));
            // The column is wrapped in IsNull with a type default, '' for strings and int.MinValue
            // for int, so that null rows can be compared.
            Assert.Equal("(IsNull(Name,'') LIKE 'P*')", FilterUtils.CreateFilterFromUserInput(typeof(string), "Name", "LIKE 'P*'"));
            Assert.Equal("(IsNull(Size, -2147483648) > 5)", FilterUtils.CreateFilterFromUserInput(typeof(int), "Size", "> 5"));

            // Filter by selection: the number keeps its period under a comma culture, and DBNull means no value.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // German formatting uses a comma as the decimal separator. The filter must still
                // write 1.5, and the culture is restored in finally.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // With true the filter is an equality check guarded by IS NOT NULL. With false the
                // DevExpress variant is expected to give a not-equal check.
                Assert.Equal("(([Size] IS NOT NULL) AND ([Size]=1.5))", FilterUtils.CreateFilterFromValue(typeof(double), "Size", 1.5, true));
                Assert.Equal("([Size]<>1.5)", FilterUtils.CreateFilterFromValueForDevExpress(typeof(double), "Size", 1.5, false));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            // A DBNull value becomes an IS NULL test whatever the column type.
            Assert.Equal("([Changed] IS NULL)", FilterUtils.CreateFilterFromValue(typeof(DateTime), "Changed", DBNull.Value, true));
        }

        [Fact]
        public void RegistrySettings_SavesAndLoadsUiState()
        {
            string app = "CommonTests_" + Guid.NewGuid().ToString("N");
            try
            {
                RegistrySettings.SaveBoolSetting(app, "UI", "ShowGrid", true);
                RegistrySettings.SaveDoubleSetting(app, "UI", "Zoom", 1.5);
                // The form state is saved as Minimized on purpose, to check what state comes back.
                RegistrySettings.SaveFormSettings(app, "Main", new System.Drawing.Point(10, 20), new System.Drawing.Size(300, 200), System.Windows.Forms.FormWindowState.Minimized);

                Assert.True(RegistrySettings.LoadBoolSetting(app, "UI", "ShowGrid", out bool fromReg));
                Assert.True(fromReg);
                Assert.Equal(1.5, RegistrySettings.LoadDoubleSetting(app, "UI", "Zoom", out fromReg));
                // A section that was never written must report fromReg as false.
                RegistrySettings.LoadBoolSetting(app, "NoKey", "ShowGrid", out fromReg);
                Assert.False(fromReg);

                var location = System.Drawing.Point.Empty;
                var size = System.Drawing.Size.Empty;
                var state = System.Windows.Forms.FormWindowState.Maximized;
                Assert.True(RegistrySettings.LoadFormSettings(app, "Main", ref location, ref size, ref state));
                Assert.Equal(new System.Drawing.Point(10, 20), location);
                Assert.Equal(new System.Drawing.Size(300, 200), size);
                // A saved Minimized state is expected to load back as Normal.
                Assert.Equal(System.Windows.Forms.FormWindowState.Normal, state);
            }
            finally
            {
                // Removes the whole per-test registry subkey, even if an assertion above failed.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(RegistrySettings.RegKeyHKCUuRelativeDefault + app, false);
            }
        }
    }
}
