/*
 * Adapts the per-process cloud console to the synchronous ICollaborationUtils interface for one
 * project. Each operation uses the current process id as its key into CloudCliConsole, checks that
 * the console is ready, and blocks on the async call through
 * Task.Run(...).GetAwaiter().GetResult(). Failures are logged and turned into a default result
 * instead of being thrown. Alongside the server calls, the class keeps its own sets of files it
 * checked out, marked for undo, downloaded and added, plus a MemoryCache with two-minute entries
 * that skips repeated existence queries and repeated create or add calls. Start must follow
 * CloudCliConsole.Setup for this process; until the console reports ready, every command fails its
 * IsReady check and falls back to its default.
 */
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Caching;
using System.Threading.Tasks;

namespace FenroNor.PlantToolsCommon.Cloud
{
    public sealed class CollaborationUtilsCli : ICollaborationUtils
    {
        /// <summary>
        /// Calls LogHelper.Log() again on each access; no logger is stored in a field.
        /// </summary>
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        /// <summary>
        /// Both properties build a new list from the set. Callers get a snapshot they can change
        /// without touching the tracked state, and later changes made here do not appear in it.
        /// </summary>
        public List<string> CheckedOutFiles => new List<string>(_checkedOutFiles);
        public List<string> MarkedForUndoCheckOutFiles => new List<string>(_markedForUndoCheckOutFiles);

        /// <summary>
        /// One cache per instance, named after the class. Keys are an operation name followed by a
        /// file path; see GetFromCacheOrExecute.
        /// </summary>
        private readonly MemoryCache _cache = new MemoryCache(nameof(CollaborationUtilsCli));
        private readonly string _projectPath;
        private readonly bool _isCloudProject;
        /// <summary>
        /// Holds paths or GUIDs recorded by CheckOut and CheckOutMultipleFiles. They are removed by
        /// a check-in without keepCheckedOut and by UndoCheckOut. The set reflects what this
        /// instance requested, not the result of a server query.
        /// </summary>
        private readonly HashSet<string> _checkedOutFiles = new HashSet<string>();
        /// <summary>
        /// Filled by MarkForUndoCheckOut. A file's mark is cleared by the same calls that clear
        /// _checkedOutFiles, and also by RemoveMarkForUndoCheckOut.
        /// </summary>
        private readonly HashSet<string> _markedForUndoCheckOutFiles = new HashSet<string>();
        /// <summary>
        /// Holds files that existed on disk after a download call; both Download overloads skip
        /// them until Start clears the set.
        /// </summary>
        private readonly HashSet<string> _downloadedFiles = new HashSet<string>();
        /// <summary>
        /// Filled only by AddOrCheckIn; both AddOrCheckIn and AddFileToServer skip entries found
        /// here. Start clears the whole set, and RemoveFileFromServer removes single entries.
        /// </summary>
        private readonly HashSet<string> _addedFiles = new HashSet<string>();
        public CollaborationUtilsCli(string projectPath, bool isCloudProject)
        {
            _projectPath = projectPath;
            _isCloudProject = isCloudProject;
        }

        #region Show Dialogs
        /// <summary>
        /// The message of the InvalidOperationException thrown when this process's console is not
        /// ready. Each such throw is caught inside the same method and only logged.
        /// </summary>
        private const string AcCoreConsoleNotStarted = "accoreconsole.exe not started.";
        /// <summary>
        /// Static, so the do-not-show-again choice for dialog 1265 is shared by every instance and
        /// lasts for the rest of the process.
        /// </summary>
        private static bool _doNotShowAgain001265Flag;

        /// <summary>
        /// Builds the content as two sections joined by "|". The first is the resource header line
        /// and "filename - &lt;b&gt;user&lt;/b&gt;" joined by a newline; the second is the content
        /// resource formatted with the same filename and user.
        /// </summary>
        public void ShowCannotCheckOutDialog(string filename, string checkedOutByUser)
        {
            string mainLine = PlantToolsResources.PlantCloud_Dialog_CannotCheckOut_Main;
            string line2_s = $"{PlantToolsResources.PlantCloud_Dialog_CannotCheckOut_Line0}";
            string line2 = $"{filename} - <b>{checkedOutByUser}</b>";
            string concat = string.Join(Environment.NewLine,
                new List<string>{
                    line2_s,
                    line2
                });
            string contentFirst = string.Format(PlantToolsResources.PlantCloud_Dialog_CannotCheckOut_Content, filename, checkedOutByUser);

            string joined = string.Join("|",
                     new List<string>{
                            concat,
                            contentFirst
                     });

            GenericDialog.ShowInfo(
                dialogID: 001193, null,
                mainInstruction: mainLine,
                content: joined);
        }

        public void ShowCannotCheckedOutSettingsDialog(string filename, string checkedOutByUser)
        {
        }

        /// <summary>
        /// The "|" join has only one section here, so the content is just the two lines joined by a
        /// newline.
        /// </summary>
        public void ShowCannotCheckOutDialogNPO(string filename, string checkedOutByUser)
        {
            string mainLine = PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPO_Main;
            string line0 = string.Format(PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPO_Line0, filename, checkedOutByUser);
            string line1 = $"{PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPO_Line1}";
            string concat = string.Join(Environment.NewLine,
                new List<string>{
                    line0,
                    line1
                });


            string joined = string.Join("|",
                     new List<string>{
                            concat
                     });

            GenericDialog.ShowInfo(
                dialogID: 001206, null,
                mainInstruction: mainLine,
                content: joined);
        }

        /// <summary>
        /// Shows nothing once the flag is set. Each time the dialog is shown, the
        /// DoNotShowAgainFlag it returns overwrites the static flag.
        /// </summary>
        public void ShowCannotCheckOutDialogNPOXml(string filename, string checkedOutByUser)
        {
            if (!_doNotShowAgain001265Flag)
            {
                string main = PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPOXml_Main;
                string line0 = string.Format(PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPOXml_Content, filename, checkedOutByUser);
                string line1 = PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPOXml_Details;

                string joined = string.Join("|", new List<string> { line0, line1 });

                var ret = GenericDialog.ShowInfo(1265, null, main, joined, true);
                _doNotShowAgain001265Flag = ret.DoNotShowAgainFlag;
            }
        }
        /// <summary>
        /// Uses the same main instruction and layout as the NPO dialog, but with the same-user
        /// lines, dialog 1207 and no user name.
        /// </summary>
        public void ShowCannotCheckOutDialogNPOSameUser(string filename)
        {
            string mainLine = PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPO_Main;
            string line0 = string.Format(PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPOSameUser_Line0, filename);
            string line1 = $"{PlantToolsResources.PlantCloud_Dialog_CannotCheckOutNPOSameUser_Line1}";
            string concat = string.Join(Environment.NewLine,
                new List<string>{
                    line0,
                    line1
                });


            string joined = string.Join("|",
                     new List<string>{
                            concat
                     });

            GenericDialog.ShowInfo(
                dialogID: 001207, null,
                mainInstruction: mainLine,
                content: joined);
        }
        #endregion

        #region Cloud CLI
        /// <summary>
        /// Non-cloud projects count as logged in. For a cloud project, any failure, including a
        /// console that is not ready, is logged and reported as false.
        /// </summary>
        public bool EnsureProjectLoggedIn()
        {
            if (!_isCloudProject)
                return true;

            // The current process id is the key under which CloudCliConsole keeps this process's
            // handler, so all instances in one process share one console.
            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                // Task.Run starts the async call on a pool thread, and GetAwaiter().GetResult()
                // blocks until it finishes. GetResult rethrows the original exception, not an
                // AggregateException, into the catch below.
                return Task.Run(async () =>
                {
                    return await CloudCliConsole.EnsureProjectLoggedIn(app.Id, _projectPath);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            return false;
        }

        /// <summary>
        /// Returns the flag given to the constructor; nothing is queried.
        /// </summary>
        public bool IsCollaborationProject()
        {
            return _isCloudProject;
        }

        /// <summary>
        /// On cloud projects the result is cached per path for two minutes. The cached value is
        /// whatever the delegate returned, including the false that follows a logged failure, and
        /// it stays until it expires or CreateProjectFile or RemoveProjectFile drops it.
        /// </summary>
        public bool ExistsInMisc(string filePath)
        {
            return GetFromCacheOrExecute($"ExistsInMisc_{filePath}", () =>
            {
                Process app = Process.GetCurrentProcess();
                try
                {
                    if (!CloudCliConsole.IsReady(app.Id))
                        throw new InvalidOperationException(AcCoreConsoleNotStarted);

                    return Task.Run(async () =>
                    {
                        return await CloudCliConsole.ExistsInMisc(app.Id, _projectPath, filePath);
                    }).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    Log.Error(e.Message, e);
                }
                return false;
            });
        }
        /// <summary>
        /// The cache is used here only to suppress repeats: the delegate always returns true, so a
        /// second call for the same path within two minutes does nothing, even if the first call
        /// failed. Afterwards the path's ExistsInMisc entry is dropped, so the next existence check
        /// asks the console again.
        /// </summary>
        public void CreateProjectFile(string filePath)
        {
            GetFromCacheOrExecute($"CreateProjectFile{filePath}", () => {
                Process app = Process.GetCurrentProcess();
                try
                {
                    if (!CloudCliConsole.IsReady(app.Id))
                        throw new InvalidOperationException(AcCoreConsoleNotStarted);

                    Task.Run(async () =>
                    {
                        await CloudCliConsole.CreateProjectFile(app.Id, _projectPath, filePath);
                    }).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    Log.Error(e.Message, e);
                }
                return true;
            });

            RemoveFromCache($"ExistsInMisc_{filePath}");
        }

        /// <summary>
        /// This call is not cached. After the attempt, whether or not it succeeded, the path's
        /// ExistsInMisc entry is dropped.
        /// </summary>
        public void RemoveProjectFile(string filePath)
        {
            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.RemoveProjectFile(app.Id, _projectPath, filePath);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }

            RemoveFromCache($"ExistsInMisc_{filePath}");
        }

        /// <summary>
        /// Starts the console only if it is not ready yet. There is no catch here, so a missing
        /// Setup for this process surfaces as an exception from CloudCliConsole.Start. The
        /// downloaded and added sets are cleared on every call, so after each Start files are
        /// downloaded and added again.
        /// </summary>
        public void Start(AutoCADVersion autoCADVersion)
        {
            if (!_isCloudProject)
                return;

            Process app = Process.GetCurrentProcess();
            if (!CloudCliConsole.IsReady(app.Id))
            {
                Task.Run(async () =>
                {
                    await CloudCliConsole.Start(app.Id, autoCADVersion);
                }).GetAwaiter().GetResult();
            }
            _downloadedFiles.Clear();
            _addedFiles.Clear();
        }

        /// <summary>
        /// For cloud projects this closes this process's console; the tracked sets and the cache
        /// keep their contents.
        /// </summary>
        public void Close()
        {
            if (!_isCloudProject)
                return;

            CloudCliConsole.Close(Process.GetCurrentProcess().Id);
        }

        /// <summary>
        /// Uses the same two-minute per-path caching as ExistsInMisc. No method here removes these
        /// entries, so they only expire.
        /// </summary>
        public bool FileExistsOnServer(string filePath)
        {
            return GetFromCacheOrExecute($"FileExistsOnServer_{filePath}", () =>
            {
                Process app = Process.GetCurrentProcess();
                try
                {
                    if (!CloudCliConsole.IsReady(app.Id))
                        throw new InvalidOperationException(AcCoreConsoleNotStarted);

                    return Task.Run(async () =>
                    {
                        return await CloudCliConsole.FileExistsOnServer(app.Id, _projectPath, filePath);
                    }).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    Log.Error(e.Message, e);
                }
                return false;
            });
        }
        /// <summary>
        /// Files already in _addedFiles are dropped first. For example, with ["a", "b"] and "a"
        /// added earlier, only ["b"] goes to the console; if nothing is left, the method returns
        /// without any call.
        /// </summary>
        public void AddOrCheckIn(string[] filePathsOrGuids, string comment, bool keepCheckedOut)
        {
            if (!_isCloudProject)
                return;

            filePathsOrGuids = filePathsOrGuids.Where(o => !_addedFiles.Contains(o)).ToArray();
            if (filePathsOrGuids.Length == 0)
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    // Passes false for cleanUpCachedFile, so this path never asks the handler to
                    // clean up cached files.
                    await CloudCliConsole.AddOrCheckInFiles(app.Id, _projectPath, filePathsOrGuids, keepCheckedOut, false);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            finally
            {
                // Runs in finally, so the sent files are recorded as added even when the console
                // call failed. Without keepCheckedOut they are also cleared from the checked-out
                // and undo sets.
                foreach (string filePath in filePathsOrGuids)
                {
                    _addedFiles.Add(filePath);
                }

                if (!keepCheckedOut)
                {
                    foreach (string filePath in filePathsOrGuids)
                    {
                        if (_checkedOutFiles.Contains(filePath))
                        {
                            _checkedOutFiles.Remove(filePath);
                        }
                        if (_markedForUndoCheckOutFiles.Contains(filePath))
                        {
                            _markedForUndoCheckOutFiles.Remove(filePath);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks in without cleaning up the cached file.
        /// </summary>
        public void CheckIn(string filePathOrGuid, string comment, bool keepCheckedOut)
        {
            CheckIn(filePathOrGuid, comment, keepCheckedOut, false);
        }
        /// <summary>
        /// The local sets are updated in finally. Without keepCheckedOut, the file leaves the
        /// checked-out and undo sets even if the check-in failed; with keepCheckedOut, the sets are
        /// left as they are.
        /// </summary>
        public void CheckIn(string filePathOrGuid, string comment, bool keepCheckedOut, bool cleanUpCachedFile)
        {
            if (!_isCloudProject)
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.CheckInFile(app.Id, _projectPath, filePathOrGuid, keepCheckedOut, cleanUpCachedFile);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            finally
            {
                if (!keepCheckedOut)
                {
                    if (_checkedOutFiles.Contains(filePathOrGuid))
                    {
                        _checkedOutFiles.Remove(filePathOrGuid);
                    }
                    if (_markedForUndoCheckOutFiles.Contains(filePathOrGuid))
                    {
                        _markedForUndoCheckOutFiles.Remove(filePathOrGuid);
                    }
                }
            }
        }
        public void CheckIn(string[] filePathsOrGuids, string comment, bool keepCheckedOut)
        {
            CheckIn(filePathsOrGuids, comment, keepCheckedOut, false);
        }
        /// <summary>
        /// Sends the whole array in one CheckInFiles call, then applies the same per-entry
        /// bookkeeping as the single-file overload.
        /// </summary>
        public void CheckIn(string[] filePathsOrGuids, string comment, bool keepCheckedOut, bool cleanUpCachedFile)
        {
            if (!_isCloudProject)
                return;  
            
            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.CheckInFiles(app.Id, _projectPath, filePathsOrGuids, keepCheckedOut, cleanUpCachedFile);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            finally
            {
                if (!keepCheckedOut)
                {
                    foreach (string filePathOrGuid in filePathsOrGuids)
                    {
                        if (_checkedOutFiles.Contains(filePathOrGuid))
                        {
                            _checkedOutFiles.Remove(filePathOrGuid);
                        }
                        if (_markedForUndoCheckOutFiles.Contains(filePathOrGuid))
                        {
                            _markedForUndoCheckOutFiles.Remove(filePathOrGuid);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The finally adds the file to _checkedOutFiles whether or not the console call succeeded.
        /// </summary>
        public void CheckOut(string filePathOrGuid, string comment)
        {
            if (!_isCloudProject)
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.CheckOutFile(app.Id, _projectPath, filePathOrGuid);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            finally
            {
                _checkedOutFiles.Add(filePathOrGuid);
            }
        }
        /// <summary>
        /// Makes one console call for the whole batch, then records every entry of the list as
        /// checked out in finally, whatever the outcome.
        /// </summary>
        public void CheckOutMultipleFiles(List<string> filePathOrGuidCollection, string comment)
        {
            if (!_isCloudProject)
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.CheckOutMultipleFiles(app.Id, _projectPath, filePathOrGuidCollection);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            finally
            {
                foreach (var c in filePathOrGuidCollection)
                {
                    if (!_checkedOutFiles.Contains(c))
                    {
                        _checkedOutFiles.Add(c);
                    }
                }
            }
        }

        /// <summary>
        /// Answers only from the local marked set; the server is not asked.
        /// </summary>
        public bool IsMarkForUndoCheckOut(string filePathOrGuid)
        {
            if (_markedForUndoCheckOutFiles.Contains(filePathOrGuid))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Records the mark locally; no console call is made here.
        /// </summary>
        public void MarkForUndoCheckOut(string filePathOrGuid)
        {
            if (!_markedForUndoCheckOutFiles.Contains(filePathOrGuid))
            {
                _markedForUndoCheckOutFiles.Add(filePathOrGuid);
            }
        }
        public void RemoveMarkForUndoCheckOut(string filePathOrGuid)
        {
            if (_markedForUndoCheckOutFiles.Contains(filePathOrGuid))
            {
                _markedForUndoCheckOutFiles.Remove(filePathOrGuid);
            }
        }

        public void UndoCheckOut(string filePathOrGuid)
        {
            UndoCheckOut(filePathOrGuid, false);
        }
        /// <summary>
        /// Clears the file from both local sets in finally, whether or not the server undo worked.
        /// </summary>
        public void UndoCheckOut(string filePathOrGuid, bool cleanUpCachedFile)
        {
            if (!_isCloudProject)
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.UndoCheckOutFile(app.Id, _projectPath, filePathOrGuid, cleanUpCachedFile);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            finally
            {
                if (_checkedOutFiles.Contains(filePathOrGuid))
                {
                    _checkedOutFiles.Remove(filePathOrGuid);
                }
                if (_markedForUndoCheckOutFiles.Contains(filePathOrGuid))
                {
                    _markedForUndoCheckOutFiles.Remove(filePathOrGuid);
                }
            }
        }
        /// <summary>
        /// Skips files already in _addedFiles, then uses the cache so the same path is sent at most
        /// once per two minutes; the delegate always returns true. This method does not add to
        /// _addedFiles itself, so only the cache entry, which RemoveFileFromServer drops,
        /// suppresses repeats.
        /// </summary>
        public void AddFileToServer(string filePath, bool keepCheckedOut = false)
        {
            if (!_isCloudProject)
                return;

            if (_addedFiles.Contains(filePath)) // Already added and if the file is deleted, we anew anyway
                return;

            GetFromCacheOrExecute($"AddFileToServer{filePath}", () =>
            {
                Process app = Process.GetCurrentProcess();
                try
                {
                    if (!CloudCliConsole.IsReady(app.Id))
                        throw new InvalidOperationException(AcCoreConsoleNotStarted);

                    Task.Run(async () =>
                    {
                        await CloudCliConsole.AddFileToServer(app.Id, _projectPath, filePath);
                    }).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    Log.Error(e.Message, e);
                }
                return true;
            });

        }
        /// <summary>
        /// After the attempt, whether or not it succeeded, the path is dropped from _addedFiles and
        /// from its AddFileToServer cache entry. A later AddFileToServer or AddOrCheckIn therefore
        /// sends it again.
        /// </summary>
        public void RemoveFileFromServer(string filePath)
        {
            if (!_isCloudProject)
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.RemoveFileFromServer(app.Id, _projectPath, filePath);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }

            _addedFiles.Remove(filePath);
            RemoveFromCache($"AddFileToServer{filePath}");
        }
        /// <summary>
        /// Makes one console call per path. RemoveFileFromServer logs its own failures, so one
        /// failing path does not stop the rest; for a non-cloud project each call returns at once.
        /// </summary>
        public void RemoveFilesFromServer(string[] filePaths)
        {
            foreach (string filePath in filePaths)
            {
                RemoveFileFromServer(filePath);
            }
        }
        /// <summary>
        /// Paths already downloaded are filtered out first. For example, with ["x", "y"] and "x"
        /// downloaded earlier, only ["y"] is requested.
        /// </summary>
        public void Download(string[] filePaths, bool showProgress = true)
        {
            if (!_isCloudProject)
                return;

            filePaths = filePaths.Where(o => !_downloadedFiles.Contains(o)).ToArray();
            if (filePaths.Length == 0)
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.DownloadFiles(app.Id, _projectPath, filePaths, showProgress);
                }).GetAwaiter().GetResult();

                // A path counts as downloaded only if it exists on disk after the call. If the
                // call throws, this loop is skipped and no path from the batch is recorded.
                foreach (var d in filePaths)
                {
                    if (System.IO.File.Exists(d))
                    {
                        _downloadedFiles.Add(d);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
        }

        /// <summary>
        /// This method does not check _isCloudProject, and any failure yields an empty string, not
        /// null.
        /// </summary>
        public string GetCheckedOutByUser(string filePathOrGuid)
        {

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                return Task.Run(async () =>
                {
                    return await CloudCliConsole.GetCheckedOutByUser(app.Id, _projectPath, filePathOrGuid);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }

            return "";
        }

        /// <summary>
        /// Handles failures the same way as GetCheckedOutByUser: any failure returns an empty
        /// string.
        /// </summary>
        public string GetCheckedOutTime(string filePathOrGuid)
        {
            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                return Task.Run(async () =>
                {
                    return await CloudCliConsole.GetCheckedOutTime(app.Id, _projectPath, filePathOrGuid);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }

            return "";
        }

        /// <summary>
        /// Skips a file already recorded as downloaded, and records the file only if it exists on
        /// disk after the call.
        /// </summary>
        public void Download(string filePath, bool showProgress = true)
        {
            if (!_isCloudProject)
                return;

            if (_downloadedFiles.Contains(filePath))
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.DownloadFile(app.Id, _projectPath, filePath);
                }).GetAwaiter().GetResult();

                if (System.IO.File.Exists(filePath))
                {
                    _downloadedFiles.Add(filePath);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Any failure, including a console that is not ready, is reported as false, the same value
        /// as "not available".
        /// </summary>
        public bool AvailableForCheckOut(string filePathOrGuid)
        {
            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                return Task.Run(async () =>
                {
                    return await CloudCliConsole.AvailableForCheckOut(app.Id, _projectPath, filePathOrGuid);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            return false;
        }
        /// <summary>
        /// A failure returns false, the same value as a negative answer from the server.
        /// </summary>
        public bool IsFileCheckedOutByMe(string filePathOrGuid)
        {
            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                return Task.Run(async () =>
                {
                    return await CloudCliConsole.IsFileCheckedOutByMe(app.Id, _projectPath, filePathOrGuid);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            return false;
        }
        /// <summary>
        /// On failure this returns a new DocFileInfo built with its parameterless constructor, not
        /// null.
        /// </summary>
        public DocFileInfo GetDocFileInfo(string filePathOrGuid)
        {
            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                return Task.Run(async () =>
                {
                    return await CloudCliConsole.GetDocFileInfo(app.Id, _projectPath, filePathOrGuid);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            return new DocFileInfo();
        }

        /// <summary>
        /// Returns false for non-cloud projects and on any failure.
        /// </summary>
        public bool HasPTFilesOnServer()
        {
            if (!_isCloudProject)
                return false;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                return Task.Run(async () =>
                {
                    return await CloudCliConsole.HasPTFilesOnServer(app.Id, _projectPath);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
            return false;
        }

        /// <summary>
        /// Blocks until the migration job finishes. Errors are only logged, so the caller cannot
        /// tell success from failure.
        /// </summary>
        public void MigrateToZip()
        {
            if (!_isCloudProject)
                return;

            Process app = Process.GetCurrentProcess();
            try
            {
                if (!CloudCliConsole.IsReady(app.Id))
                    throw new InvalidOperationException(AcCoreConsoleNotStarted);

                Task.Run(async () =>
                {
                    await CloudCliConsole.MigrateToZip(app.Id, _projectPath);
                }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
            }
        }


        /// <summary>
        /// Removing a key that is not cached does nothing.
        /// </summary>
        private void RemoveFromCache(string cacheKey)
        {
            if (_cache.Contains(cacheKey))
            {
                _cache.Remove(cacheKey);
            }
        }
        /// <summary>
        /// For non-cloud projects the function runs every time and nothing is stored. Otherwise a
        /// cached value is returned as stored, cast to T; on a miss the function runs and its
        /// result is stored. For example, a result stored at time t is returned from the cache for
        /// calls until t plus two minutes.
        /// </summary>
        private T GetFromCacheOrExecute<T>(string cacheKey, Func<T> functionToExecute)
        {
            if (!_isCloudProject)
                return functionToExecute();

            if (_cache.Contains(cacheKey))
            {
                return (T)_cache.Get(cacheKey);
            }
            else
            {
                var result = functionToExecute();

                // The expiry is absolute, so reading an entry does not extend its life.
                var cacheTime = DateTimeOffset.UtcNow.AddMinutes(2);
                var cacheItemPolicy = new CacheItemPolicy { AbsoluteExpiration = cacheTime };
                _cache.Add(cacheKey, result, cacheItemPolicy);

                return result;
            }
        }
        #endregion

        #region Zip Stuff

        /// <summary>
        /// Returns null, not an empty list, when the project is not a cloud project, the folder is
        /// blank, the console call fails or no usable names come back.
        /// </summary>
        public List<string> GetFileNamesFromCollaborationFolder(string configurationFolder, string filter = null)
        {
            List<string> retVal = null;
            if (_isCloudProject && !string.IsNullOrWhiteSpace(configurationFolder))
            {
                Process app = Process.GetCurrentProcess();
                try
                {
                    if (!CloudCliConsole.IsReady(app.Id))
                        throw new InvalidOperationException(AcCoreConsoleNotStarted);

                    string[] fileNames = Task.Run(async () =>
                    {
                        return await CloudCliConsole.GetFileNamesFromCollaborationFolder(app.Id, _projectPath, configurationFolder, filter);
                    }).GetAwaiter().GetResult(); ;
                    // Blank names are dropped, and the list is created only when the first name is
                    // kept. For example, ["a.xml", " ", "b.xml"] gives ["a.xml", "b.xml"], and ["
                    // "] gives null.
                    if (fileNames != null && fileNames.Length > 0)
                    {
                        foreach (var s in fileNames)
                        {
                            if (!string.IsNullOrWhiteSpace(s))
                            {
                                if (retVal == null)
                                    retVal = new List<string>();

                                retVal.Add(s);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e.Message, e);
                }
            }

            return retVal;
        }
        #endregion
    }
}
