/*
 * Passes commands and their results between processes through one text file per app key in the
 * temp folder, and a timer polls that file once a second. AddCommand writes a "CommandAdded" line,
 * which may follow a wait-form location line. EndCommand replaces the file with a "CommandEnded"
 * line of results, or with empty text. The timer handler rereads the file only when its last-write
 * time passes the one it last handled. It then splits the file into lines, applies any location
 * line and raises CommandAdded or CommandEnded. Each write replaces the whole file, so only the
 * latest message is there to be read between polls.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolsCommon.Extensions;
using log4net;
using Timer = System.Timers.Timer;

// ReSharper disable LocalizableElement

namespace FenroNor.PlantToolsCommon.Cloud;

public sealed class CloudCliCommandFile : IDisposable
{
    /// <summary>
    /// Selects the shared file through CloudCliConsole.GetCurrentAppKey, so a writer and a reader
    /// built with the same id use the same path.
    /// </summary>
    private readonly int _appId;
    public const string SplashFormLocationPointKey = "SplashFormLocationPoint";
    /// <summary>
    /// Separates the tag, command and each parameter or result on a line; on reading, any value
    /// containing ";" comes back as several values.
    /// </summary>
    private const string Delimiter                 = ";";
    /// <summary>
    /// Separates X and Y in the location line, e.g. "SplashFormLocationPoint;120|80".
    /// </summary>
    public const string FilePathDelimiter          = "|";

    // Internal
    public const string NotifyConsoleReady  = "NotifyConsoleReady";
    public const string NotifyConsoleClosed = "NotifyConsoleClosed";

    // A360
    public const string GetA360Hubs     = "GetA360Hubs";
    public const string GetA360Projects = "GetA360Projects";

    // Vault
    public const string GetVaultProjects = "GetVaultProjects";

    // Document Management
    public const string GetDocProjects = "GetDocProjects";

    // Project manage ment
    public const string DownloadProject   = "DownloadProject";
    public const string DownloadVaultProject = "DownloadVaultProject";
    public const string EnsureProjectLoggedIn = "EnsureProjectLoggedIn";
    public const string LoadProject       = "LoadProject";
    public const string RefreshProject    = "RefreshProject";
    public const string CheckInProject    = "CheckInProject";
    public const string GetCurrentUserCacheCheckOutStatus = "GetCurrentUserCacheCheckOutStatus";
    public const string CheckOutCurrentUserCache = "CheckOutCurrentUserCache";
    public const string CheckInAllNpoCaches       = "CheckInAllNpoCaches";
    public const string DownloadAllNpoCaches      = "DownloadAllNpoCaches";
    public const string CheckInAllRelationship    = "CheckInAllRelationship";
    public const string DownloadAllRelationship   = "DownloadAllRelationship";
    public const string RefreshAllRelationship    = "RefreshAllRelationship";
    public const string DownloadOtherUsersCaches  = "DownloadOtherUsersCaches";
    public const string DownloadAllUsersCaches    = "DownloadAllUsersCaches";
    public const string CheckInCurrentUserCache   = "CheckInCurrentUserCache";
    public const string CheckInAllUsersCaches     = "CheckInAllUsersCaches";
    public const string CheckOutProject           = "CheckOutProject";
    public const string AddFilesToMisc            = "AddFilesToMisc";
    public const string DeleteObsoleteCaches      = "DeleteObsoleteCaches";

    public const string DownloadFile      = "DownloadFile";
    public const string FileExistsOnServer = "FileExistsOnServer";
    public const string AddOrCheckInFiles = "AddOrCheckInFiles";
    public const string CheckInFile       = "CheckInFile";
    public const string CheckOutFile      = "CheckOutFile";
    public const string CheckOutMultipleFiles = "CheckOutMultipleFiles";
    public const string UndoCheckOutFile  = "UndoCheckOutFile";
    public const string AddFileToServer   = "AddFileToServer";
    public const string RemoveFileFromServer = "RemoveFileFromServer";
    public const string GetCheckedOutByUser = "GetCheckedOutByUser";
    public const string GetCheckedOutTime   = "GetCheckedOutTime";
    public const string AvailableForCheckOut = "AvailableForCheckOut";
    public const string IsFileCheckedOutByMe = "IsFileCheckedOutByMe";
    public const string ExistsInMisc         = "ExistsInMisc";
    public const string CreateProjectFile    = "CreateProjectFile";
    public const string RemoveProjectFile    = "RemoveProjectFile";
    public const string DownloadFiles        = "DownloadFiles";
    public const string MigrateToZip         = "MigrateToZip";
    public const string DownloadAllPTFiles       = "DownloadAllPTFiles";
    public const string HasPTFilesOnServer       = "HasPTFilesOnServer";
    public const string GetDocFileInfo           = "GetDocFileInfo";
    public const string IsFileOrphanedOnServer   = "IsFileOrphanedOnServer";
    public const string GetFileNamesFromCollaborationFolder = "GetFileNamesFromCollaborationFolder";

    private static ILog Log => LogHelper.Log();

    private readonly Timer _pollingTimer;
    /// <summary>
    /// Last-write time already handled; starting from the file's current time keeps content left
    /// over from earlier from being raised again at startup.
    /// </summary>
    private DateTime _lastReadTime;

    public int AppId => _appId;

    // Event that occurs when the file is changed (added or ended)
    public event EventHandler<CloudCliCommand>? CommandAdded;
    public event EventHandler<CloudCliResponse>? CommandEnded;

    public CloudCliCommandFile(int appId)
    {
        _appId        = appId;
        // For a missing file .NET returns a fixed early date, so the first write after
        // construction counts as a change.
        _lastReadTime = File.GetLastWriteTime(GetFilePath(appId));

        // Use a timer to check for changes every second
        _pollingTimer = new Timer(1000);
        _pollingTimer.Elapsed += CheckForChanges;
        _pollingTimer.Start();
    }

    // Writes a command and an array of parameters to text file
    public void AddCommand(string command, params object[] parameters)
    {
        // Add SplashFormLocationPoint

        string fileContent;
        // A null array makes the comparison false and falls to the command-only form; e.g.
        // AddCommand("LoadProject", "a", 5) writes "CommandAdded;LoadProject;a;5".
        if (parameters?.Length > 0)
            fileContent = $"{"CommandAdded"}{Delimiter}{command}{Delimiter}{string.Join(Delimiter, parameters)}";
        else
            fileContent = "CommandAdded" + Delimiter + command;

        // The location line goes before the command line, so the reader sets the wait-form
        // position before it raises CommandAdded.
        var splashFormLocationPoint = AddSplashFormLocationPoint();
        if (!string.IsNullOrWhiteSpace(splashFormLocationPoint))
            fileContent = splashFormLocationPoint + Environment.NewLine + fileContent;

        WriteToFile(_appId, fileContent);
    }

    public string AddSplashFormLocationPoint()
    {
        // add wait form location
        var fileContent = string.Empty;
        var point       = SplashScreenManagerExtension.DefaultWaitFormLocationPoint;
        // An empty point (0,0) adds no line and leaves the reader's stored location unchanged.
        if (!point.IsEmpty)
            fileContent = $"{SplashFormLocationPointKey}{Delimiter}{point.X}{FilePathDelimiter}{point.Y}";

        return fileContent;
    }

    public void EndCommand()
    {
        // Empty text is read as an ended command with no results.
        WriteToFile(_appId, "");
    }

    public void EndCommand(string[] results)
    {
        // E.g. results ["ok","3"] become "CommandEnded;ok;3".
        WriteToFile(_appId, "CommandEnded" + Delimiter + string.Join(Delimiter, results));
    }

    private static void WriteToFile(int appId, string text)
    {
        // Up to three attempts, one second apart; if all three throw IOException, nothing is
        // written and the caller gets no error.
        for (var i = 0; i < 3; i++)
            try
            {
                // false overwrites rather than appends, so any earlier message is replaced.
                using var writer = new StreamWriter(GetFilePath(appId), false);
                writer.Write(text);
                break;
            }
            catch (IOException) // If (another process) is using the file
            {
                Thread.Sleep(1000);
            }
    }

    private static string ReadFile(string path)
    {
        var text = "";
        // After three failed reads this returns "", and CheckForChanges then treats that as an
        // ended command.
        for (var i = 0; i < 3; i++)
            try
            {
                using (var reader = new StreamReader(path))
                {
                    text = reader.ReadToEnd();
                }

                break;
            }
            catch (IOException) // If (another process) is using the file
            {
                Thread.Sleep(1000);
            }

        return text;
    }

    // Check to see if text file has changed
    // Read changes and event new command if text is not empty
    // If empty, command is ended so fire command ended event
    private void CheckForChanges(object? sender, ElapsedEventArgs e)
    {
        var path        = GetFilePath(_appId);
        var lastRunTime = File.GetLastWriteTime(path);
        // A write-time equal to the handled one counts as no change, so a write within the file
        // system's timestamp resolution can go unseen.
        if (lastRunTime <= _lastReadTime)
            return;

        // Recorded before reading, so content that fails to read is not retried unless the file is
        // written again.
        _lastReadTime = lastRunTime;
        var text = ReadFile(path);

        if (string.IsNullOrEmpty(text))
        {
            OnCommandEnded(new CloudCliResponse(Array.Empty<string>()));
            return;
        }

        // Splitting on both "\n" and "\r" with empty entries removed handles the "\r\n" from
        // Environment.NewLine.
        var events = text.Split(new[] { "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

        foreach (var eventItem in events)
            if (eventItem.StartsWith(SplashFormLocationPointKey, StringComparison.InvariantCultureIgnoreCase))
            {
                // E.g. "SplashFormLocationPoint;120|80" gives ["SplashFormLocationPoint",
                // "120|80"]; a line without ";" is skipped.
                var parts = eventItem.Split(new[] { Delimiter }, StringSplitOptions.None);

                if (parts.Length <= 1)
                    continue;

                // Only the first two numbers are used; "120|80" sets Point(120, 80).
                var points = parts[1].Split(new[] { FilePathDelimiter }, StringSplitOptions.None);
                if (points.Length > 1)
                    SplashScreenManagerExtension.DefaultWaitFormLocationPoint =
                        new System.Drawing.Point(Convert.ToInt32(points[0]), Convert.ToInt32(points[1]));
            }
            else if (eventItem.StartsWith("CommandEnded"))
            {
                // Skip(1) drops the tag; a bare "CommandEnded" line yields an empty results array.
                var results = eventItem.Split(new[] { Delimiter }, StringSplitOptions.None).Skip(1).ToArray();
                OnCommandEnded(new CloudCliResponse(results));
            }
            else if (eventItem.StartsWith("CommandAdded"))
            {
                var subText = eventItem.Split(new[] { Delimiter }, StringSplitOptions.None);
                // A line holding only the tag raises nothing.
                if (subText.Length > 1)
                {
                    var command = subText[1];
                    if (subText.Length > 2)
                    {
                        // Parameters come back as strings whatever their type when written; 5
                        // arrives as "5".
                        var parameters = subText.Skip(2).OfType<object>().ToArray();

                        var args = new CloudCliCommand(command, parameters);
                        OnCommandAdded(args);
                    }
                    else
                    {
                        var args = new CloudCliCommand(command, Array.Empty<object>());
                        OnCommandAdded(args);
                    }
                }
            }
    }

    private void OnCommandEnded(CloudCliResponse response)
    {
        CommandEnded?.Invoke(this, response);
    }

    private void OnCommandAdded(CloudCliCommand e)
    {
        CommandAdded?.Invoke(this, e);
    }

    private static string GetBaseFile(int appId)
    {
        var baseKey = CloudCliConsole.GetCurrentAppKey(appId);
        return $"CloudCliCommandFile_{baseKey}";
    }

    public static string GetFilePath(int appId)
    {
        var baseFile = GetBaseFile(appId);

        return Path.Combine(GetTempFolderPath(), baseFile);
    }

    public static string GetTempFolderPath()
    {
        var file = Path.GetTempPath();
        return file;
    }

    /// <summary>
    /// Stop prevents new ticks, but a handler already running may still finish and raise events.
    /// </summary>
    public void Dispose()
    {
        _pollingTimer.Stop();
        _pollingTimer?.Dispose();
    }
}
