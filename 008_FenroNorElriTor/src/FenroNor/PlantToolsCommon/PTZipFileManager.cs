/*
 * Keeps a project's tool files inside one PlantTools.zip archive in the project's ACPlantTools
 * folder, and reads, writes, renames and removes entries there. Every path goes through
 * GetEntryName, which turns it into a forward-slash entry name relative to ACPlantTools. Every
 * read or update opens the archive through OpenZipWithRetry and disposes it before returning, so
 * no order of calls is needed beyond the EnsureZipExists step the writers run themselves. Writers
 * that replace, rename or remove an entry usually first copy its old bytes to a single
 * "<entry>.bak" entry. Further helpers collect loose files for migration and manage a sibling
 * ".lock" file. Others run import dialogs that can unpack another PlantTools.zip into a temp
 * folder, and sweep leftover backups and empty folders from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using FenroNor.PlantToolLogger;

namespace FenroNor.PlantToolsCommon
{
public sealed class PTZipFileManager
{
    /// <summary>
    /// Evaluated through LogHelper on every access rather than stored in a field.
    /// </summary>
    private static log4net.ILog Log => LogHelper.Log();

    /// <summary>
    /// The archive always sits at &lt;project&gt;\ACPlantTools\PlantTools.zip. The same name is how
    /// the import dialog recognises an archive the user picked.
    /// </summary>
    private const string ZipFileName = "PlantTools.zip";
    /// <summary>
    /// Set once by the constructor and never checked there; IsPathInZip and IsProjectMigratedToZip
    /// are the only members that test it for empty.
    /// </summary>
    private readonly string _projectPath;

    /// <summary>
    /// Path.GetExtension returns only the last extension with its dot, so "a.xml" matches but
    /// "a.xml.bak" yields ".bak" and does not.
    /// </summary>
    private static readonly HashSet<string> AllowedExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        ".sdc", ".lcf", ".xml", ".rcf", ".sql", ".calc", ".lgdcf", ".slcf", ".pscf"
    };

    /// <summary>
    /// Matches ".layout" followed by one or more numeric segments at the end, e.g. "Main.layout.3"
    /// or "Main.layout.2.10"; a plain "Main.layout" does not match.
    /// </summary>
    private static readonly Regex LayoutWithVersionRegex = new Regex(
        @"\.layout(\.\d+)+$",
        RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>
    /// Matches names ending in ".bak", ".bak.3" or ".bak.v3"; "notes.bakup" does not match because
    /// the pattern is anchored at the end.
    /// </summary>
    private static readonly Regex BakFileRegex = new Regex(
        @"\.bak(\.v?\d+)?$",
        RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>
    /// These names are refused by IsPTFile even though they end in ".xml", and CollectPTFiles
    /// deletes them from the top of ACPlantTools.
    /// </summary>
    private static readonly string[] LockRegistryFileNames = { "PlantToolsSetup.xml", "AcLockInfos.xml" };

    /// <summary>
    /// StringWriter reports UTF-16 by default, and XmlWriter takes the declaration's encoding from
    /// the TextWriter it writes to. Overriding Encoding makes FormatXmlDocument emit
    /// encoding="utf-8".
    /// </summary>
    private sealed class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding => Encoding.UTF8;
    }

    /// <summary>
    /// Written with backslashes; IsPTFile converts it to the current separator before its substring
    /// test.
    /// </summary>
    private const string SymbolsPaletteImagesPath = @"PlantExpressTools\SymbolsPalette\Images";

    /// <summary>
    /// Relative URIs to files above ACPlantTools start with this. GetEntryName strips it, and the
    /// repair methods look for entries that still begin with it.
    /// </summary>
    private const string EscapedEntryPrefix = "../";

    /// <summary>
    /// Only stores the path; nothing on disk is touched until a method is called.
    /// </summary>
    public PTZipFileManager(string projectPath)
    {
        _projectPath = projectPath;
    }

    /// <summary>
    /// Returns an empty array when ACPlantTools is missing. Otherwise it first deletes the loose
    /// lock registry files, a side effect of every caller including IsProjectMigratedToZip. It then
    /// walks all subfolders and keeps what IsPTFile accepts, which leaves out PlantTools.zip and
    /// its ".lock" file.
    /// </summary>
    public string[] CollectPTFiles()
    {
        var toolsPath = Path.Combine(_projectPath, "ACPlantTools");
        if (!Directory.Exists(toolsPath))
            return Array.Empty<string>();

        DeleteLooseLockRegistryFiles();

        return Directory.EnumerateFiles(toolsPath, "*", SearchOption.AllDirectories)
            .Where(IsPTFile)
            .ToArray();
    }

    /// <summary>
    /// Lists entries below a folder as if they were files on disk under ACPlantTools, although they
    /// exist only inside the archive. Returns an empty array when there is no archive.
    /// </summary>
    public string[] GetEntriesInPath(string folderPath, string searchPattern = "*", SearchOption searchOption = SearchOption.TopDirectoryOnly)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return Array.Empty<string>();

        var entryName = GetEntryName(folderPath);
        // The trailing slash stops folder "Cfg" from also matching entries of "CfgOld/". When the
        // folder maps to an empty entry name, every entry passes the prefix test.
        if (!string.IsNullOrEmpty(entryName) && !entryName.EndsWith("/"))
            entryName += "/";

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
        {
            // Translates the wildcard pattern: Regex.Escape turns "*" and "?" into "\*" and "\?",
            // which become ".*" and ".". So "*.xml" becomes "^.*\.xml$", matched
            // case-insensitively against the file name only.
            var regex = new Regex(
                "^" + Regex.Escape(searchPattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                RegexOptions.IgnoreCase);

            var results = new List<string>();
            var toolsBasePath = Path.Combine(_projectPath, "ACPlantTools");

            foreach (var entry in archive.Entries)
            {
                // Entries ending in "/" are explicit folder entries, not files.
                if (entry.FullName.EndsWith("/"))
                    continue;

                if (!entry.FullName.StartsWith(entryName, StringComparison.OrdinalIgnoreCase))
                    continue;

                var relativePath = entry.FullName.Substring(entryName.Length);

                // With TopDirectoryOnly, any remaining "/" means the entry lies in a subfolder,
                // e.g. "sub/a.xml" below the requested folder.
                if (searchOption == SearchOption.TopDirectoryOnly && relativePath.Contains("/"))
                    continue;

                var fileName = Path.GetFileName(entry.FullName);
                if (!regex.IsMatch(fileName))
                    continue;

                // The whole entry name, not just the remainder, is joined to ACPlantTools with OS
                // separators, so "Cfg/a.xml" becomes <project>\ACPlantTools\Cfg\a.xml.
                var fullPath = Path.Combine(toolsBasePath, entry.FullName.Replace('/', Path.DirectorySeparatorChar));
                results.Add(fullPath);
            }

            return results.ToArray();
        }
    }

    public string GetZipFilePath()
    {
        return Path.Combine(_projectPath, "ACPlantTools", ZipFileName);
    }

    /// <summary>
    /// Only clears the ReadOnly flag and keeps the other attributes. A missing archive is a no-op,
    /// and failures are logged rather than thrown.
    /// </summary>
    public void EnsureZipWritable()
    {
        var zipPath = GetZipFilePath();
        try
        {
            if (!File.Exists(zipPath))
                return;

            var attributes = File.GetAttributes(zipPath);
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                File.SetAttributes(zipPath, attributes & ~FileAttributes.ReadOnly);
                Log.Info($"Cleared read-only attribute on zip file ({zipPath})");
            }
        }
        catch (Exception ex)
        {
            Log.Warn($"Could not clear read-only attribute on zip file: {ex.Message} ({zipPath})");
        }
    }

    /// <summary>
    /// A missing archive counts as writable because the writers create it on demand. If the
    /// attributes cannot be read, it is also assumed writable.
    /// </summary>
    public bool IsZipWritable()
    {
        var zipPath = GetZipFilePath();
        try
        {
            if (!File.Exists(zipPath))
                return true;

            return (File.GetAttributes(zipPath) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly;
        }
        catch (Exception ex)
        {
            Log.Warn($"Could not determine whether the zip is writable; assuming it is. {ex.Message} ({zipPath})");
            return true;
        }
    }

    /// <summary>
    /// Tries up to 10 opens and retries only IOException; other errors, such as a corrupt archive,
    /// propagate at once. Delays are min(1000, 200 × attempt): 200, 400, 600, 800, then 1000 ms,
    /// about 7 s over nine retries. The tenth failure propagates because the filter is then false.
    /// FileNotFoundException derives from IOException, so a missing file is retried too, which is
    /// why most callers check File.Exists first.
    /// </summary>
    private static ZipArchive OpenZipWithRetry(string zipPath, ZipArchiveMode mode)
    {
        const int maxAttempts = 10;
        var attempt = 1;

        while (true)
        {
            try
            {
                return ZipFile.Open(zipPath, mode);
            }
            catch (IOException ex) when (attempt < maxAttempts)
            {
                var delayMs = Math.Min(1000, 200 * attempt);
                Log.Warn($"PlantTools.zip is locked (attempt {attempt}/{maxAttempts}); retrying in {delayMs} ms. {ex.Message} ({zipPath})");
                System.Threading.Thread.Sleep(delayMs);
            }

            // Reached only after a caught failure, since a successful open returns from inside the
            // try.
            attempt++;
        }
    }

    /// <summary>
    /// A pure string test that never opens the archive. It is true for any path under ACPlantTools,
    /// whether or not an entry exists. The separator is appended so "ACPlantToolsOld\x" is not
    /// taken as inside.
    /// </summary>
    public bool IsPathInZip(string filePath)
    {
        if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(_projectPath))
            return false;

        var toolsPath = Path.Combine(_projectPath, "ACPlantTools");
        if (!toolsPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            toolsPath += Path.DirectorySeparatorChar;

        return filePath.StartsWith(toolsPath, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Rebuilds the archive from disk. The old archive is deleted first, so every existing entry,
    /// including ".bak" entries, is lost. With no tool files, an empty but valid archive is still
    /// written. The Create-mode opens bypass OpenZipWithRetry.
    /// </summary>
    public void CreateZipFile()
    {
        var zipPath = GetZipFilePath();

        if (File.Exists(zipPath))
            File.Delete(zipPath);

        var toolsDir = Path.Combine(_projectPath, "ACPlantTools");
        if (!Directory.Exists(toolsDir))
            Directory.CreateDirectory(toolsDir);

        var ptFiles = CollectPTFiles();

        if (ptFiles.Length == 0)
        {
            using (ZipFile.Open(zipPath, ZipArchiveMode.Create)) { }
            return;
        }

        using (var archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
        {
            foreach (var filePath in ptFiles)
            {
                // Skips files that vanished between enumeration and packing.
                if (!File.Exists(filePath))
                    continue;

                var entryName = GetEntryName(filePath);
                archive.CreateEntryFromFile(filePath, entryName);
            }
        }
    }

    /// <summary>
    /// Lists disk tool files that have no entry of exactly the same name. The HashSet is
    /// case-sensitive, so an entry that differs only in case counts as missing. The archive is
    /// opened without checking that it exists.
    /// </summary>
    public string[] GetFilesMissingInZip()
    {
        var zipPath = GetZipFilePath();
        var ptFiles = CollectPTFiles();

        HashSet<string> entries;
        List<string> missing;

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
        {
            entries = new HashSet<string>(archive.Entries.Select(e => e.FullName));
            missing = new List<string>();

            foreach (var filePath in ptFiles)
            {
                if (!File.Exists(filePath))
                    continue;

                var entryName = GetEntryName(filePath);
                if (!entries.Contains(entryName))
                    missing.Add(filePath);
            }
        }

        return missing.ToArray();
    }

    /// <summary>
    /// Null or empty path gives true. No tool files on disk gives true. Files but no archive gives
    /// false. Otherwise the result is true only when nothing is missing. Any exception, including a
    /// lock that outlasts the retries, is logged and counted as migrated.
    /// </summary>
    public static bool IsProjectMigratedToZip(string projectFolderPath)
    {
        if (string.IsNullOrEmpty(projectFolderPath))
            return true;

        try
        {
            var manager = new PTZipFileManager(projectFolderPath);

            if (manager.CollectPTFiles().Length == 0)
                return true;

            if (!File.Exists(manager.GetZipFilePath()))
                return false;

            return manager.GetFilesMissingInZip().Length == 0;
        }
        catch (Exception ex)
        {
            Log.Warn($"Could not determine zip-migration state; treating project as migrated. {ex.Message} ({projectFolderPath})");
            return true;
        }
    }

    /// <summary>
    /// Adds each existing file straight from disk. No existing entry of the same name is looked up
    /// or backed up first.
    /// </summary>
    public void AddMissingFilesToZip(string[] filePaths)
    {
        EnsureZipExists();

        using (var archive = OpenZipWithRetry(GetZipFilePath(), ZipArchiveMode.Update))
        {
            foreach (var filePath in filePaths)
            {
                if (!File.Exists(filePath))
                    continue;

                var entryName = GetEntryName(filePath);
                archive.CreateEntryFromFile(filePath, entryName);
            }
        }
    }

    /// <summary>
    /// Replaces or adds one text entry. With content null, the file is read from disk: ".png" files
    /// are copied as raw bytes because a text round trip would damage binary data, and other files
    /// are read as UTF-8. If there is no content and no file, an empty entry is written.
    /// StreamWriter with Encoding.UTF8 puts a BOM at the start of the entry.
    /// </summary>
    public void AddFileToZip(string filePath, string content = null)
    {
        EnsureZipExists();

        var zipPath = GetZipFilePath();

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Update))
        {
            var entryName = GetEntryName(filePath);

            var existing = archive.GetEntry(entryName);
            if (existing != null)
            {
                // The backup must be taken before Delete, because a deleted entry can no longer be
                // opened.
                CreateBackupInZip(archive, filePath);
                existing.Delete();
            }

            // The local still holds the deleted entry, so it tells "Updated" from "Added".
            Log.Info((existing != null ? "Updated" : "Added") + $" <{entryName}> in zip ({zipPath})");

            if (content == null && File.Exists(filePath))
            {
                var ext = Path.GetExtension(filePath);
                if (string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase))
                {
                    // Returning inside the using still disposes the archive, which saves the new
                    // entry.
                    archive.CreateEntryFromFile(filePath, entryName);
                    return;
                }
                content = File.ReadAllText(filePath, Encoding.UTF8);
            }

            if (content == null)
                content = "";

            var entry = archive.CreateEntry(entryName);
            using (var writer = new StreamWriter(entry.Open(), Encoding.UTF8))
            {
                writer.Write(content);
            }
        }
    }

    /// <summary>
    /// A null array returns before the archive is even created. Bytes are written unchanged, so no
    /// BOM is added.
    /// </summary>
    public void AddFileToZip(string filePath, byte[] content)
    {
        if (content == null)
            return;

        EnsureZipExists();

        var zipPath = GetZipFilePath();

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Update))
        {
            var entryName = GetEntryName(filePath);

            var existing = archive.GetEntry(entryName);
            if (existing != null)
            {
                CreateBackupInZip(archive, filePath);
                existing.Delete();
            }

            Log.Info((existing != null ? "Updated" : "Added") + $" <{entryName}> in zip ({zipPath})");

            var entry = archive.CreateEntry(entryName);
            using (var stream = entry.Open())
            {
                stream.Write(content, 0, content.Length);
            }
        }
    }

    /// <summary>
    /// A null document writes nothing. Otherwise the text goes through the string overload, so the
    /// stored entry starts with a UTF-8 BOM ahead of the utf-8 declaration.
    /// </summary>
    public void AddXmlDocumentToZip(string filePath, XmlDocument doc)
    {
        if (doc == null)
            return;

        AddFileToZip(filePath, FormatXmlDocument(doc));
    }

    /// <summary>
    /// Indents with two spaces. The Encoding in the settings does not apply when XmlWriter writes
    /// to a TextWriter, so the declaration comes from Utf8StringWriter. A null document gives an
    /// empty string.
    /// </summary>
    public static string FormatXmlDocument(XmlDocument doc)
    {
        if (doc == null)
            return string.Empty;

        var settings = new XmlWriterSettings
        {
            Indent = true,
            IndentChars = "  ",
            Encoding = new UTF8Encoding(false)
        };

        using (var sw = new Utf8StringWriter())
        using (var writer = XmlWriter.Create(sw, settings))
        {
            doc.Save(writer);
            // Flushes before reading the buffer so the XmlWriter's pending output is in the
            // returned string.
            writer.Flush();
            return sw.ToString();
        }
    }

    /// <summary>
    /// A missing archive or missing entry is a silent no-op. With the default backup,
    /// "&lt;entry&gt;.bak" stays in the archive after the entry is gone.
    /// </summary>
    public void RemoveFileFromZip(string filePath, bool createBackup = true)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return;

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Update))
        {
            var entryName = GetEntryName(filePath);

            var entry = archive.GetEntry(entryName);
            if (entry != null)
            {
                if (createBackup)
                    CreateBackupInZip(archive, filePath);

                entry.Delete();
                Log.Info($"Removed <{entryName}> from zip ({zipPath})");
            }
        }
    }

    /// <summary>
    /// ZipArchiveEntry cannot be renamed, so the bytes are read into memory, the old entry is
    /// deleted and a new one is written. The backup is taken under the old name. An entry already
    /// at the new name is dropped without a backup.
    /// </summary>
    public void RenameFileInZip(string oldFilePath, string newFilePath)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return;

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Update))
        {
            var oldEntryName = GetEntryName(oldFilePath);
            var newEntryName = GetEntryName(newFilePath);

            var oldEntry = archive.GetEntry(oldEntryName);
            if (oldEntry == null)
                return;

            CreateBackupInZip(archive, oldFilePath);

            byte[] content;
            using (var stream = oldEntry.Open())
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                content = ms.ToArray();
            }

            oldEntry.Delete();

            // Removing any existing target keeps the archive from holding two entries with the
            // same name. When old and new names are equal, the old one is already gone, so this
            // finds nothing.
            var newEntry = archive.GetEntry(newEntryName);
            newEntry?.Delete();

            using (var stream = archive.CreateEntry(newEntryName).Open())
            {
                stream.Write(content, 0, content.Length);
            }

            Log.Info($"Renamed <{oldEntryName}> to <{newEntryName}> in zip ({zipPath})");
        }
    }

    /// <summary>
    /// Moves entries stored under "../&lt;escapedFolderName&gt;/" to
    /// "&lt;targetFolderEntryPath&gt;/" and returns how many moved. Example: "Shared" and "Cfg\Sub"
    /// give prefixes "../Shared/" and "Cfg/Sub/", so "../Shared/a/b.xml" becomes "Cfg/Sub/a/b.xml".
    /// No backups are made.
    /// </summary>
    public int RepairEntriesOutsideArchiveRoot(string escapedFolderName, string targetFolderEntryPath)
    {
        if (string.IsNullOrWhiteSpace(escapedFolderName) || string.IsNullOrWhiteSpace(targetFolderEntryPath))
            return 0;

        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return 0;

        var sourcePrefix = EscapedEntryPrefix + escapedFolderName.Replace(Path.DirectorySeparatorChar, '/').Trim('/') + "/";
        var targetPrefix = targetFolderEntryPath.Replace(Path.DirectorySeparatorChar, '/').Trim('/') + "/";
        var movedCount = 0;

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Update))
        {
            // ToList takes a snapshot, because the loop adds and deletes entries and Entries
            // cannot change while it is being enumerated.
            var escapedEntries = archive.Entries
                .Where(e => !e.FullName.EndsWith("/") && e.FullName.StartsWith(sourcePrefix, StringComparison.OrdinalIgnoreCase))
                .ToList();

            foreach (var entry in escapedEntries)
            {
                var newEntryName = targetPrefix + entry.FullName.Substring(sourcePrefix.Length);

                // A name clash leaves that entry in place and is logged; it is not counted, and
                // the loop continues.
                if (archive.GetEntry(newEntryName) != null)
                {
                    Log.Warn($"Cannot repair <{entry.FullName}>: <{newEntryName}> already exists in the zip. " +
                             $"The entry is left untouched ({zipPath}).");
                    continue;
                }

                byte[] content;
                using (var stream = entry.Open())
                using (var ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    content = ms.ToArray();
                }

                using (var stream = archive.CreateEntry(newEntryName).Open())
                {
                    stream.Write(content, 0, content.Length);
                }

                Log.Info($"Moved <{entry.FullName}> to <{newEntryName}> in zip ({zipPath})");

                // Deleted only after the copy is written, so a failed write does not lose the
                // content.
                entry.Delete();
                movedCount++;
            }
        }

        return movedCount;
    }

    /// <summary>
    /// Applies the same prefix rule as RepairEntriesOutsideArchiveRoot but only reads; it is false
    /// for blank input or a missing archive.
    /// </summary>
    public bool HasEntriesOutsideArchiveRoot(string escapedFolderName)
    {
        if (string.IsNullOrWhiteSpace(escapedFolderName))
            return false;

        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return false;

        var sourcePrefix = EscapedEntryPrefix + escapedFolderName.Replace(Path.DirectorySeparatorChar, '/').Trim('/') + "/";

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
        {
            return archive.Entries.Any(e => !e.FullName.EndsWith("/") &&
                                           e.FullName.StartsWith(sourcePrefix, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// Returns null when there is no archive or no entry. StreamReader with UTF-8 detects and drops
    /// a leading BOM, so text written by AddFileToZip comes back without it.
    /// </summary>
    public string ReadFileFromZip(string filePath)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return null;

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
        {
            var entryName = GetEntryName(filePath);
            var entry = archive.GetEntry(entryName);
            if (entry == null)
                return null;

            using (var stream = new StreamReader(entry.Open(), Encoding.UTF8))
            {
                return stream.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// Same lookup as ReadFileFromZip but returns raw bytes, including any BOM.
    /// </summary>
    public byte[] ReadFileBytesFromZip(string filePath)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return null;

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
        {
            var entryName = GetEntryName(filePath);
            var entry = archive.GetEntry(entryName);
            if (entry == null)
                return null;

            using (var stream = entry.Open())
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }

    /// <summary>
    /// Missing archive or entry gives default(T), which is null for reference types.
    /// Deserialization errors are not caught and reach the caller.
    /// </summary>
    public T ReadXmlFromZip<T>(string filePath)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return default;

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
        {
            var entryName = GetEntryName(filePath);
            var entry = archive.GetEntry(entryName);
            if (entry == null)
                return default;

            using (var stream = entry.Open())
            {
                var serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(stream);
            }
        }
    }

    /// <summary>
    /// Serializes into memory first so the bytes can be compared with the stored entry. It returns
    /// false and writes nothing when they are identical, which also avoids replacing the ".bak"
    /// entry. It returns true after adding or updating. EnsureZipExists runs even when nothing ends
    /// up written.
    /// </summary>
    public bool WriteXmlToZip<T>(string filePath, T data)
    {
        EnsureZipExists();

        var zipPath = GetZipFilePath();

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Update))
        {
            var entryName = GetEntryName(filePath);

            byte[] payload;
            using (var ms = new MemoryStream())
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(ms, data);
                payload = ms.ToArray();
            }

            var existing = archive.GetEntry(entryName);

            // The comparison is byte for byte, so any formatting or encoding difference counts as
            // a change.
            if (existing != null && EntryEquals(existing, payload))
            {
                Log.Info($"<{entryName}> in zip is unchanged, nothing written ({zipPath})");
                return false;
            }

            if (existing != null)
                CreateBackupInZip(archive, filePath);

            existing?.Delete();

            using (var stream = archive.CreateEntry(entryName).Open())
            {
                stream.Write(payload, 0, payload.Length);
            }

            Log.Info((existing != null ? "Updated" : "Added") + $" <{entryName}> in zip ({zipPath})");
            return true;
        }
    }

    /// <summary>
    /// Checks length before comparing contents to skip full comparison on a size mismatch. A read
    /// failure counts as changed, so the caller rewrites the entry instead of failing.
    /// </summary>
    private static bool EntryEquals(ZipArchiveEntry entry, byte[] payload)
    {
        try
        {
            using (var stream = entry.Open())
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.Length == payload.Length && ms.ToArray().SequenceEqual(payload);
            }
        }
        catch (Exception ex)
        {
            Log.Warn($"Could not read <{entry.FullName}> for comparison; treating it as changed. {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Malformed XML returns null, just like a missing archive or entry. Other errors, such as a
    /// lock that outlasts the retries, propagate.
    /// </summary>
    public XmlDocument LoadXmlDocument(string filePath)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return null;

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
        {
            var entryName = GetEntryName(filePath);
            var entry = archive.GetEntry(entryName);
            if (entry == null)
                return null;

            using (var stream = entry.Open())
            {
                try
                {
                    var doc = new XmlDocument();
                    doc.Load(stream);
                    return doc;
                }
                catch (XmlException)
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Scans every entry ignoring case, whereas archive.GetEntry in the readers matches exactly.
    /// For "a.XML" this can be true while ReadFileFromZip returns null. Any error is logged and
    /// treated as absent.
    /// </summary>
    public bool FileExists(string filePath)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return false;

        try
        {
            using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
            {
                var entryName = GetEntryName(filePath);
                return archive.Entries.Any(e => e.FullName.Equals(entryName, StringComparison.OrdinalIgnoreCase));
            }
        }
        catch (Exception ex)
        {
            Log.Warn($"FileExists could not read the zip; treating <{filePath}> as absent. {ex.Message} ({zipPath})");
        }

        return false;
    }

    /// <summary>
    /// True only if the archive exists and opens. Any exception, such as a corrupt file or a lock
    /// that outlasts the retries, is logged and gives false.
    /// </summary>
    public bool IsZipReadable()
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return false;

        try
        {
            using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
            {
                return archive.Entries != null;
            }
        }
        catch (Exception ex)
        {
            Log.Warn($"IsZipReadable could not read the zip; treating it as unavailable. {ex.Message} ({zipPath})");
            return false;
        }
    }

    /// <summary>
    /// True if an explicit folder entry exists or any entry begins with the folder prefix. For
    /// example, "Cfg/a.xml" alone makes "Cfg" exist. An empty entry name matches any entry. Open
    /// errors are not caught here.
    /// </summary>
    public bool DirectoryExists(string directoryPath)
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
            return false;

        var entryName = GetEntryName(directoryPath);
        if (!string.IsNullOrEmpty(entryName) && !entryName.EndsWith("/"))
            entryName += "/";

        using (var archive = OpenZipWithRetry(zipPath, ZipArchiveMode.Read))
        {
            foreach (var entry in archive.Entries)
            {
                if (entry.FullName.Equals(entryName, StringComparison.OrdinalIgnoreCase))
                    return true;

                if (entry.FullName.StartsWith(entryName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Looks only for PlantTools.zip.lock, not at its contents or age. It is unrelated to the OS
    /// file locks that OpenZipWithRetry waits out.
    /// </summary>
    public bool IsZipFileLocked()
    {
        var lockFilePath = GetLockFilePath();
        return File.Exists(lockFilePath);
    }

    /// <summary>
    /// lockTime is the lock file's local last-write time. It is set before parsing, so a lock file
    /// that cannot be parsed gives null with lockTime still filled in.
    /// </summary>
    public LockingInfo GetLockInfo(out DateTime? lockTime)
    {
        var lockFilePath = GetLockFilePath();
        lockTime = null;

        if (!File.Exists(lockFilePath))
            return null;

        try
        {
            var fileInfo = new FileInfo(lockFilePath);
            lockTime = fileInfo.LastWriteTime;
            return LockingInfo.FromXmlFile(lockFilePath);
        }
        catch (Exception ex)
        {
            Log.Error($"Failed to read lock file: {lockFilePath}", ex);
            return null;
        }
    }

    /// <summary>
    /// Writes LockingInfo.Current to the lock path. Failures are logged and rethrown so the caller
    /// knows no lock was taken.
    /// </summary>
    public void CreateLockFile()
    {
        var lockFilePath = GetLockFilePath();
        try
        {
            LockingInfo.Current.ToXmlFile(lockFilePath);
            Log.Info($"Lock file created: {lockFilePath}");
        }
        catch (Exception ex)
        {
            Log.Error($"Failed to create lock file: {lockFilePath}", ex);
            throw;
        }
    }

    /// <summary>
    /// Missing file is a no-op; failures are only logged.
    /// </summary>
    public void RemoveLockFile()
    {
        var lockFilePath = GetLockFilePath();
        try
        {
            if (File.Exists(lockFilePath))
                File.Delete(lockFilePath);
        }
        catch (Exception ex)
        {
            Log.Error($"Failed to remove lock file: {lockFilePath}", ex);
        }
    }

    /// <summary>
    /// "*" returns the same array unfiltered. Other patterns become an anchored, case-insensitive
    /// regex on the file name, so "*.*" needs a dot and "a?.xml" matches "ab.xml".
    /// </summary>
    public static string[] FilterByPattern(string[] files, string searchPattern)
    {
        if (searchPattern == "*")
            return files;

        var pattern = "^" + Regex.Escape(searchPattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
        var regex = new Regex(pattern, RegexOptions.IgnoreCase);
        return files.Where(f => regex.IsMatch(Path.GetFileName(f))).ToArray();
    }

    /// <summary>
    /// Returns false, changing nothing, when the archive already has the destination entry,
    /// compared ignoring case. Otherwise the source is copied over the destination on disk, the
    /// file is added to the archive from disk, and the disk copy is deleted. When both paths are
    /// equal, the source file itself is deleted once archived. The paths are compared ordinally, so
    /// a difference in case means a copy.
    /// </summary>
    public bool ImportFile(string sourceFilePath, string destinationFilePath)
    {
        if (FileExists(destinationFilePath))
            return false;

        // Skipping the copy when both paths are equal avoids copying a file onto itself.
        if (sourceFilePath != destinationFilePath)
        {
            var destDir = Path.GetDirectoryName(destinationFilePath);
            if (!string.IsNullOrEmpty(destDir) && !Directory.Exists(destDir))
                Directory.CreateDirectory(destDir);

            File.Copy(sourceFilePath, destinationFilePath, true);
            Utils.WaitForFile(destinationFilePath);
        }

        AddFileToZip(destinationFilePath);
        File.Delete(destinationFilePath);

        return true;
    }

    /// <summary>
    /// Loops until the user finishes or cancels. Regular files end it with OK. Picking
    /// PlantTools.zip extracts it and shows a second dialog inside the extracted copy. Cancelling
    /// that dialog deletes the temp folder and reopens the first dialog. On OK from the archive
    /// path, the temp folder is kept and returned in tempExtractionPath, because the chosen files
    /// live there. The caller then removes it with CleanupTempFolder.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowImportDialog(string fileExtension, string fileExtensionDescription,
        string zipInternalPath, out string[] selectedFiles, out string tempExtractionPath, bool allowMultiSelect = true)
    {
        selectedFiles = null;
        tempExtractionPath = null;

        while (true)
        {
            string[] primarySelections;
            bool zipSelected;
            string selectedZipPath;

            var primaryResult = ShowPrimaryImportDialog(
                fileExtension,
                fileExtensionDescription,
                allowMultiSelect,
                out primarySelections,
                out zipSelected,
                out selectedZipPath);

            if (primaryResult != System.Windows.Forms.DialogResult.OK)
            {
                CleanupTempFolder(ref tempExtractionPath);
                return System.Windows.Forms.DialogResult.Cancel;
            }

            if (!zipSelected)
            {
                CleanupTempFolder(ref tempExtractionPath);
                selectedFiles = primarySelections;
                return System.Windows.Forms.DialogResult.OK;
            }

            var zipImportResult = HandleZipImportSelection(
                selectedZipPath,
                fileExtension,
                fileExtensionDescription,
                zipInternalPath,
                allowMultiSelect,
                ref tempExtractionPath,
                out selectedFiles);

            if (zipImportResult == System.Windows.Forms.DialogResult.OK)
                return System.Windows.Forms.DialogResult.OK;

            CleanupTempFolder(ref tempExtractionPath);
        }
    }

    /// <summary>
    /// A single PlantTools.zip is reported as zipSelected. Mixing it with other files is refused
    /// with Cancel and only a log warning. Empty selections also cancel.
    /// </summary>
    private System.Windows.Forms.DialogResult ShowPrimaryImportDialog(string fileExtension,
        string fileExtensionDescription, bool allowMultiSelect, out string[] selectedFiles, out bool zipSelected, out string selectedZipPath)
    {
        selectedFiles = null;
        zipSelected = false;
        selectedZipPath = null;

        var filter = BuildPrimaryImportDialogFilter(fileExtension, fileExtensionDescription);

        using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
        {
            openFileDialog.Multiselect = allowMultiSelect;
            openFileDialog.Filter = filter;
            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return System.Windows.Forms.DialogResult.Cancel;

            var fileNames = openFileDialog.FileNames;

            if (fileNames == null || fileNames.Length == 0)
                return System.Windows.Forms.DialogResult.Cancel;

            if (fileNames.Length == 1 && IsPlantToolsZipFile(fileNames[0]))
            {
                zipSelected = true;
                selectedZipPath = fileNames[0];
                return System.Windows.Forms.DialogResult.OK;
            }

            if (fileNames.Any(IsPlantToolsZipFile))
            {
                Log.Warn("Cannot select both regular files and the ZIP archive. Please select one or the other.");
                return System.Windows.Forms.DialogResult.Cancel;
            }

            selectedFiles = fileNames;
            return System.Windows.Forms.DialogResult.OK;
        }
    }

    /// <summary>
    /// Example: ".lcf" and "Line config" give "Line config (*.lcf)|*.lcf|PlantTools Archive
    /// (PlantTools.zip)|PlantTools.zip"; FilterIndex 1 preselects the first pair.
    /// </summary>
    private static string BuildPrimaryImportDialogFilter(string fileExtension, string fileExtensionDescription)
    {
        var primaryFilter = $"{fileExtensionDescription} (*{fileExtension})|*{fileExtension}";
        var zipArchiveFilter = "PlantTools Archive (PlantTools.zip)|PlantTools.zip";

        return $"{primaryFilter}|{zipArchiveFilter}";
    }

    /// <summary>
    /// Compares the file name only, so any folder's PlantTools.zip qualifies.
    /// </summary>
    private static bool IsPlantToolsZipFile(string filePath)
    {
        return string.Equals(Path.GetFileName(filePath), ZipFileName, StringComparison.OrdinalIgnoreCase);
    }

    private System.Windows.Forms.DialogResult HandleZipImportSelection(string selectedZipPath, string fileExtension,
        string fileExtensionDescription, string zipInternalPath, bool allowMultiSelect,
        ref string tempExtractionPath, out string[] selectedFiles)
    {
        selectedFiles = null;

        // A missing file logs a warning and cancels, which sends ShowImportDialog back to the
        // first dialog.
        if (!File.Exists(selectedZipPath))
        {
            Log.Warn($"The selected ZIP archive was not found:\n{selectedZipPath}");
            return System.Windows.Forms.DialogResult.Cancel;
        }

        if (!ExtractZipContentsForImport(selectedZipPath, ref tempExtractionPath))
            return System.Windows.Forms.DialogResult.Cancel;

        return ShowZipContentsImportDialog(fileExtension, fileExtensionDescription, zipInternalPath, allowMultiSelect, tempExtractionPath, out selectedFiles);
    }

    /// <summary>
    /// Unpacks into a fresh GUID-named folder under the temp path. On failure the partial folder is
    /// deleted, tempExtractionPath is reset to null, and false is returned.
    /// </summary>
    private bool ExtractZipContentsForImport(string selectedZipPath, ref string tempExtractionPath)
    {
        try
        {
            tempExtractionPath = Path.Combine(Path.GetTempPath(), $"PTZipImport_{Guid.NewGuid():N}");
            Directory.CreateDirectory(tempExtractionPath);
            ZipFile.ExtractToDirectory(selectedZipPath, tempExtractionPath);
            return true;
        }
        catch (Exception ex)
        {
            Log.Error($"Failed to extract ZIP contents: {ex.Message}");
            CleanupTempFolder(ref tempExtractionPath);
            return false;
        }
    }

    /// <summary>
    /// Starts in zipInternalPath inside the extracted copy when that folder exists, otherwise at
    /// the extraction root. The returned paths point into the temp folder.
    /// </summary>
    private static System.Windows.Forms.DialogResult ShowZipContentsImportDialog(string fileExtension,
        string fileExtensionDescription, string zipInternalPath, bool allowMultiSelect,
        string tempExtractionPath, out string[] selectedFiles)
    {
        selectedFiles = null;

        using (var importDialog = new System.Windows.Forms.OpenFileDialog())
        {
            var initialDir = tempExtractionPath;

            if (!string.IsNullOrEmpty(zipInternalPath))
            {
                var subDir = Path.Combine(tempExtractionPath, zipInternalPath);
                if (Directory.Exists(subDir))
                    initialDir = subDir;
            }

            importDialog.InitialDirectory = initialDir;
            importDialog.Multiselect = allowMultiSelect;
            importDialog.Filter = $"{fileExtensionDescription} (*{fileExtension})|*{fileExtension}";
            importDialog.Title = "Select files to import from PlantTools.zip";

            if (importDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return System.Windows.Forms.DialogResult.Cancel;

            var itemNames = importDialog.FileNames;

            if (itemNames == null || itemNames.Length == 0)
                return System.Windows.Forms.DialogResult.Cancel;

            selectedFiles = itemNames;
            return System.Windows.Forms.DialogResult.OK;
        }
    }

    /// <summary>
    /// Deletes the folder recursively and ignores any error. It then sets the caller's variable to
    /// null, so repeated calls are harmless.
    /// </summary>
    public static void CleanupTempFolder(ref string tempExtractionPath)
    {
        if (string.IsNullOrEmpty(tempExtractionPath))
            return;

        try
        {
            if (Directory.Exists(tempExtractionPath))
            {
                Directory.Delete(tempExtractionPath, true);
            }
        }
        catch { }

        tempExtractionPath = null;
    }

    /// <summary>
    /// Same test as a non-empty CollectPTFiles, including that call's deletion of loose lock
    /// registry files.
    /// </summary>
    private bool IsMigrationNeeded()
    {
        var ptFiles = CollectPTFiles();
        return ptFiles != null && ptFiles.Length > 0;
    }

    /// <summary>
    /// Keeps one backup level per entry: "&lt;entry&gt;.bak" is replaced on each call. It must run
    /// while the original entry still exists, and a missing entry makes it a no-op. The log line
    /// names a disk-style path, but the backup is inside the archive.
    /// </summary>
    private void CreateBackupInZip(ZipArchive archive, string filePath)
    {
        var entryName = GetEntryName(filePath);
        var existing = archive.GetEntry(entryName);
        if (existing == null)
            return;

        byte[] content;
        using (var stream = existing.Open())
        using (var ms = new MemoryStream())
        {
            stream.CopyTo(ms);
            content = ms.ToArray();
        }

        var backupEntryName = $"{entryName}.bak";

        // The previous backup is deleted first so the new one does not become a second entry with
        // the same name.
        var oldBackup = archive.GetEntry(backupEntryName);
        oldBackup?.Delete();

        using (var stream = archive.CreateEntry(backupEntryName).Open())
        {
            stream.Write(content, 0, content.Length);
        }

        Log.Info($"Backup created: {filePath}.bak");
    }

    /// <summary>
    /// Creates ACPlantTools and an empty archive only when the archive is missing. An existing file
    /// is left alone and not checked.
    /// </summary>
    private void EnsureZipExists()
    {
        var zipPath = GetZipFilePath();
        if (!File.Exists(zipPath))
        {
            var toolsDir = Path.Combine(_projectPath, "ACPlantTools");
            if (!Directory.Exists(toolsDir))
                Directory.CreateDirectory(toolsDir);

            using (ZipFile.Open(zipPath, ZipArchiveMode.Create)) { }
        }
    }

    /// <summary>
    /// Gives &lt;project&gt;\ACPlantTools\PlantTools.zip.lock; its ".lock" extension keeps IsPTFile
    /// from collecting it.
    /// </summary>
    private string GetLockFilePath()
    {
        return GetZipFilePath() + ".lock";
    }

    /// <summary>
    /// Example: with project C:\P, C:\P\ACPlantTools\Cfg\a.xml maps to "Cfg/a.xml".
    /// C:\P\Shared\b.xml gives "../Shared/b.xml", which is clamped to "Shared/b.xml" with a
    /// warning. The clamp keeps entry names from pointing outside the archive root.
    /// </summary>
    private string GetEntryName(string filePath)
    {
        var relative = GetRelativePath(Path.Combine(_projectPath, "ACPlantTools"), filePath).Replace(Path.DirectorySeparatorChar, '/');

        if (relative.StartsWith(EscapedEntryPrefix, StringComparison.Ordinal))
        {
            var clampedEntryName = ClampEntryNameToArchiveRoot(relative);

            Log.Warn($"<{filePath}> is outside the project's ACPlantTools folder, so the zip entry " +
                     $"<{relative}> would point outside the archive root. Using <{clampedEntryName}> instead.");

            relative = clampedEntryName;
        }

        return relative;
    }

    /// <summary>
    /// Strips only leading "../" segments, however many: "../../a/b" gives "a/b". A ".." further
    /// in, as in "x/../y", is left alone.
    /// </summary>
    private static string ClampEntryNameToArchiveRoot(string entryName)
    {
        var clamped = entryName;

        while (clamped.StartsWith(EscapedEntryPrefix, StringComparison.Ordinal))
            clamped = clamped.Substring(EscapedEntryPrefix.Length);

        return clamped;
    }

    /// <summary>
    /// Uri treats a last segment without a trailing slash as a file. Without the added separator,
    /// base C:\P\ACPlantTools and file C:\P\ACPlantTools\a.xml would give "ACPlantTools/a.xml".
    /// UnescapeDataString turns URI escapes such as "%20" back into characters.
    /// </summary>
    private static string GetRelativePath(string basePath, string filePath)
    {
        if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            basePath += Path.DirectorySeparatorChar;

        var baseUri = new Uri(basePath);
        var fileUri = new Uri(filePath);
        return Uri.UnescapeDataString(baseUri.MakeRelativeUri(fileUri).ToString());
    }

    /// <summary>
    /// Matches the bare file name, ignoring case.
    /// </summary>
    private static bool IsLockRegistryFileName(string fileName)
    {
        foreach (var name in LockRegistryFileNames)
        {
            if (string.Equals(fileName, name, StringComparison.OrdinalIgnoreCase))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Checks run in order. Lock registry names are refused first, though they end in ".xml". Names
    /// starting with "NPO" in a folder whose path ends with "PlantDataManager" are refused, so
    /// "PlantDataManager\NPOList.xml" is out but "Other\NPOList.xml" is in. Then allowed extensions
    /// pass, then ".png" only under SymbolsPalette\Images, then versioned ".layout" names.
    /// </summary>
    public static bool IsPTFile(string filePath)
    {
        var fileName = Path.GetFileName(filePath);

        if (IsLockRegistryFileName(fileName))
            return false;

        if (fileName.StartsWith("NPO", StringComparison.OrdinalIgnoreCase))
        {
            var dir = Path.GetDirectoryName(filePath);
            if (dir != null && dir.EndsWith("PlantDataManager", StringComparison.OrdinalIgnoreCase))
                return false;
        }

        var extension = Path.GetExtension(filePath);
        if (!string.IsNullOrEmpty(extension) && AllowedExtensions.Contains(extension))
            return true;

        if (string.Equals(extension, ".png", StringComparison.OrdinalIgnoreCase)
            && filePath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar)
                       .Contains(SymbolsPaletteImagesPath.Replace('\\', Path.DirectorySeparatorChar)))
            return true;

        return LayoutWithVersionRegex.IsMatch(fileName);
    }

    /// <summary>
    /// Anchored at the end, so it works on full paths as well as bare names; null or empty is never
    /// a backup.
    /// </summary>
    public static bool IsBackupFile(string name)
    {
        return !string.IsNullOrEmpty(name) && BakFileRegex.IsMatch(name);
    }

    /// <summary>
    /// Sorting by descending path length puts every child folder before its parent, since a child's
    /// path is always longer. Emptied children are removed before their parent is checked. The
    /// PlantDataManager subtree is skipped. Each callback runs before the matching delete so the
    /// caller can drop its own record. The root only has its backups removed and is never deleted.
    /// </summary>
    public void SweepLeftoverBackupsAndEmptyFolders(Action<string> removeRegisteredFile, Action<string> removeRegisteredFolder)
    {
        var root = Path.Combine(_projectPath, "ACPlantTools");
        if (!Directory.Exists(root))
            return;

        var plantDataManager = Path.Combine(root, "PlantDataManager");

        List<string> directories;
        try
        {
            directories = Directory.EnumerateDirectories(root, "*", SearchOption.AllDirectories)
                .OrderByDescending(d => d.Length)
                .ToList();
        }
        catch (Exception ex)
        {
            Log.Warn($"MigrateToZip cleanup: could not enumerate '{root}': {ex.Message}");
            return;
        }

        foreach (var directory in directories)
        {
            if (directory.Equals(plantDataManager, StringComparison.OrdinalIgnoreCase) ||
                directory.StartsWith(plantDataManager + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                continue;

            DeleteBackupFiles(directory, removeRegisteredFile);
            RemoveDirectoryIfEmpty(directory, removeRegisteredFolder);
        }

        DeleteBackupFiles(root, removeRegisteredFile);
    }

    /// <summary>
    /// A missing file counts as success and an empty path as failure. ReadOnly is cleared before
    /// deleting. context only changes the wording of the warning.
    /// </summary>
    public static bool TryDeleteFileClearingReadOnly(string filePath, string context = null)
    {
        if (string.IsNullOrEmpty(filePath))
            return false;

        try
        {
            if (!File.Exists(filePath))
                return true;

            var attributes = File.GetAttributes(filePath);
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                File.SetAttributes(filePath, attributes & ~FileAttributes.ReadOnly);

            File.Delete(filePath);
            return true;
        }
        catch (Exception ex)
        {
            Log.Warn($"Could not delete {context ?? "file"}: {ex.Message} ({filePath})");
            return false;
        }
    }

    /// <summary>
    /// Looks only at the folder's own files, not its subfolders. The callback runs for each backup
    /// before the delete, whether or not the delete then succeeds.
    /// </summary>
    private static void DeleteBackupFiles(string directory, Action<string> removeRegisteredFile)
    {
        List<string> backups;
        try
        {
            backups = Directory.EnumerateFiles(directory, "*", SearchOption.TopDirectoryOnly)
                .Where(IsBackupFile)
                .ToList();
        }
        catch (Exception ex)
        {
            Log.Warn($"MigrateToZip cleanup: could not list backups in '{directory}': {ex.Message}");
            return;
        }

        foreach (var backup in backups)
        {
            TryInvoke(removeRegisteredFile, backup);

            try
            {
                var attributes = File.GetAttributes(backup);
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    File.SetAttributes(backup, attributes & ~FileAttributes.ReadOnly);

                File.Delete(backup);
            }
            catch (Exception ex)
            {
                Log.Warn($"MigrateToZip cleanup: could not delete backup '{backup}': {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Only a folder with no files and no subfolders is removed. Directory.Delete is not recursive,
    /// so if something appears in the meantime it throws, which is logged.
    /// </summary>
    private static void RemoveDirectoryIfEmpty(string directory, Action<string> removeRegisteredFolder)
    {
        try
        {
            if (Directory.EnumerateFileSystemEntries(directory).Any())
                return;
        }
        catch (Exception ex)
        {
            Log.Warn($"MigrateToZip cleanup: could not check '{directory}': {ex.Message}");
            return;
        }

        // The caller's folder callback runs before the delete, even if the delete then fails.
        TryInvoke(removeRegisteredFolder, directory);

        try
        {
            Directory.Delete(directory);
        }
        catch (Exception ex)
        {
            Log.Warn($"MigrateToZip cleanup: could not delete empty folder '{directory}': {ex.Message}");
        }
    }

    /// <summary>
    /// A null callback is skipped. Exceptions are logged so one failing callback does not stop the
    /// sweep.
    /// </summary>
    private static void TryInvoke(Action<string> action, string path)
    {
        if (action == null)
            return;

        try
        {
            action(path);
        }
        catch (Exception ex)
        {
            Log.Warn($"MigrateToZip cleanup: registration cleanup failed for '{path}': {ex.Message}");
        }
    }

    /// <summary>
    /// Checks only the top of ACPlantTools. Each name is handled on its own, so one failure does
    /// not stop the other delete; ReadOnly is cleared first because File.Delete refuses read-only
    /// files.
    /// </summary>
    private void DeleteLooseLockRegistryFiles()
    {
        var toolsPath = Path.Combine(_projectPath, "ACPlantTools");
        foreach (var fileName in LockRegistryFileNames)
        {
            var path = Path.Combine(toolsPath, fileName);
            try
            {
                if (!File.Exists(path))
                    continue;

                var attributes = File.GetAttributes(path);
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    File.SetAttributes(path, attributes & ~FileAttributes.ReadOnly);

                File.Delete(path);
                Log.Info($"Deleted legacy lock registry file from disk ({path})");
            }
            catch (Exception ex)
            {
                Log.Warn($"Could not delete legacy lock registry file: {ex.Message} ({path})");
            }
        }
    }
}
}
