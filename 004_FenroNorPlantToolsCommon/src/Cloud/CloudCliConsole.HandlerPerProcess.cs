/*
 * Keeps one CloudCliConsoleHandler per host process id and forwards every cloud operation to it.
 * Setup must run first for a pid: it builds the handler from the project path and the plant
 * installation folder and stores it as an already completed task. Start then launches the
 * handler's console for a given AutoCAD version, and IsReady reports whether the handler can take
 * commands. Every command method looks up the stored handler by pid and awaits one of its job
 * methods, so the dictionary is the only state shared between callers.
 */
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCloudCommon.Interfaces;
using FenroNor.PlantToolUtils;
using Force.DeepCloner;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static FenroNor.PlantToolsCloudCommon.Misc.CloudGenericCommand;

namespace FenroNor.PlantToolsCommon.Cloud
{
    /// <summary>
    /// Static, so the registry lives as long as the process and is shared by all callers in it.
    /// </summary>
    static class CloudCliConsole
    {
        /// <summary>
        /// Maps a process id to its handler wrapped in a task, so every command method can await it
        /// in the same way. Entries are only ever added here; no method removes one.
        /// </summary>
        static readonly ConcurrentDictionary<int, Task<CloudCliConsoleHandler>> _processSetups = new ConcurrentDictionary<int, Task<CloudCliConsoleHandler>>();

        /// <summary>
        /// Registers the handler for a pid and returns it without starting the console. A second
        /// call with the same pid throws ArgumentException, and this includes calls made after
        /// Close, because Close leaves the entry in place. A null or whitespace-only projectPath
        /// reaches the handler as null.
        /// </summary>
        public static async Task<CloudCliConsoleHandler> Setup(int cloudAppProcessId, string projectPath)
        {
            if (_processSetups.ContainsKey(cloudAppProcessId))
                throw new ArgumentException("A process setup is already done for this pid");

            // The collaboration id token is removed before the whitespace check. A null
            // projectPath stays null here and falls through to the null branch.
            string projectPathNoGuid = projectPath?.Replace(PlantToolsCommonCommand.Parameter_ProjectCollabID_String, string.Empty);

            if (string.IsNullOrWhiteSpace(projectPath))
            {
                projectPath = null;
            }
            else
            {
                // A cleaned path that contains no '/' gets one in front, so "Proj" becomes
                // "/Proj".
                if (!projectPathNoGuid.Contains('/'))
                    projectPathNoGuid = "/" + projectPathNoGuid;
            }

            CloudCliConsoleHandler taskResult = new CloudCliConsoleHandler(cloudAppProcessId, projectPath, PlantToolsInfo.GetPlantInstallationFolder());
            // Task.FromResult yields a task that has already completed, so the command methods can
            // await it and Close and IsReady can read .Result without waiting.
            _processSetups.TryAdd(cloudAppProcessId, Task.FromResult(taskResult));

            return taskResult;
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException when Setup was not called for this pid.
        /// Otherwise the handler's own start runs for the given AutoCAD version, and the same
        /// handler instance is returned.
        /// </summary>
        public static async Task<CloudCliConsoleHandler> Start(int cloudAppProcessId, AutoCADVersion autoCADVersion)
        {
            CloudCliConsoleHandler cloudCliConsoleHandler = await _processSetups[cloudAppProcessId];
            await cloudCliConsoleHandler.Start(autoCADVersion);

            return cloudCliConsoleHandler;
        }

        /// <summary>
        /// Does nothing for an unknown pid; otherwise it tells the handler to close its console
        /// process. The registry entry stays, so a later IsReady returns the handler's own flag
        /// instead of false for a missing entry.
        /// </summary>
        public static void Close(int cloudAppProcessId)
        {
            if (!_processSetups.ContainsKey(cloudAppProcessId))
                return;

            _processSetups[cloudAppProcessId].Result._CloseConsoleProcess();
        }

        /// <summary>
        /// Returns false when no handler is registered for the pid; otherwise returns the handler's
        /// _IsReady flag. CollaborationUtilsCli checks this before each command, because the
        /// command methods below throw KeyNotFoundException for an unregistered pid.
        /// </summary>
        public static bool IsReady(int cloudAppProcessId)
        {
            if (!_processSetups.ContainsKey(cloudAppProcessId))
                return false;

            return _processSetups[cloudAppProcessId].Result._IsReady;
        }


        #region All Sync Commands

        /// <summary>
        /// Each query wrapper in this region awaits the stored handler and returns the result of
        /// the matching job method. The call starts on the caller's context and is not moved to
        /// another thread.
        /// </summary>
        public static async Task<bool> EnsureProjectLoggedIn(int cloudAppProcessId, string projectPath)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobEnsureProjectLoggedIn(projectPath);
        }

        public static async Task<bool> IsFileCheckedOutByMe(int cloudAppProcessId, string projectPath, string filePathOrGuid)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobIsFileCheckedOutByMe(projectPath, filePathOrGuid);
        }

        /// <summary>
        /// filePathOrGuid is passed on unchanged, so this wrapper does not tell a path apart from a
        /// GUID.
        /// </summary>
        public static async Task<string> GetCheckedOutByUser(int cloudAppProcessId, string projectPath, string filePathOrGuid)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobGetCheckedOutByUser(projectPath, filePathOrGuid);
        }

        public static async Task<string> GetCheckedOutTime(int cloudAppProcessId, string projectPath, string filePathOrGuid)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobGetCheckedOutTime(projectPath, filePathOrGuid);
        }

        public static async Task<bool> ExistsInMisc(int cloudAppProcessId, string projectPath, string filePath)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobExistsInMisc(projectPath, filePath);
        }

        public static async Task<bool> HasPTFilesOnServer(int cloudAppProcessId, string projectPath)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobHasPTFiles(projectPath);
        }

        public static async Task<bool> FileExistsOnServer(int cloudAppProcessId, string projectPath, string filePath)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobFileExistsOnServer(projectPath, filePath);
        }
        public static async Task<bool> AvailableForCheckOut(int cloudAppProcessId, string projectPath, string filePath)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobAvailableForCheckOut(projectPath, filePath);
        }

        public static async Task<DocFileInfo> GetDocFileInfo(int cloudAppProcessId, string projectPath, string filePath)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobGetDocFileInfo(projectPath, filePath);
        }

        public static async Task<string[]> GetFileNamesFromCollaborationFolder(int cloudAppProcessId, string projectPath, string folder, string filter)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            return await cmdr._jobGetFileNamesFromCollaborationFolder(projectPath, folder, filter);
        }



        /// <summary>
        /// From here on, mutating commands run inside Task.Run, so the handler lookup and the job
        /// start on a thread-pool thread. An unregistered pid then surfaces as a
        /// KeyNotFoundException from the awaited task, not from a synchronous throw.
        /// </summary>
        public static async Task AddFileToServer(int cloudAppProcessId, string projectPath, string filePath)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobAddFileToServer(projectPath, filePath);
            });
        }

        public static async Task RemoveFileFromServer(int cloudAppProcessId, string projectPath, string filePath)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobRemoveFileFromServer(projectPath, filePath);

            });
        }

        public static async Task CreateProjectFile(int cloudAppProcessId, string projectPath, string filePath)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobCreateProjectFile(projectPath, filePath);
            });
        }

        public static async Task RemoveProjectFile(int cloudAppProcessId, string projectPath, string filePath)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobRemoveProjectFile(projectPath, filePath);

            });
        }

        public static async Task CheckOutFile(int cloudAppProcessId, string projectPath, string filePathOrGuid)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobCheckOutFile(projectPath, filePathOrGuid);
            });
        }

        /// <summary>
        /// The collection is not copied; the handler receives it from inside the Task.Run delegate.
        /// </summary>
        public static async Task CheckOutMultipleFiles(int cloudAppProcessId, string projectPath, IEnumerable<string> filePathOrGuidCollection)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobCheckOutMultipleFiles(projectPath, filePathOrGuidCollection);
            });
        }

        public static async Task CheckInFile(int cloudAppProcessId, string projectPath, string filePathOrGuid, bool keepCheckedOut, bool cleanUpCachedFile)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobCheckInFile(projectPath, filePathOrGuid, keepCheckedOut, cleanUpCachedFile);
            });
        }

        public static async Task CheckInFiles(int cloudAppProcessId, string projectPath, string[] filePathOrGuid, bool keepCheckedOut, bool cleanUpCachedFile)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobCheckInFiles(projectPath, filePathOrGuid, keepCheckedOut, cleanUpCachedFile);
            });
        }

        /// <summary>
        /// The whole array goes to the handler as one batch, together with the keepCheckedOut and
        /// cleanUpCachedFile flags.
        /// </summary>
        public static async Task AddOrCheckInFiles(int cloudAppProcessId, string projectPath, string[] filePathOrGuid, bool keepCheckedOut, bool cleanUpCachedFile)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobAddOrCheckInFiles(projectPath, filePathOrGuid, keepCheckedOut, cleanUpCachedFile);
            });
        }

        public static async Task UndoCheckOutFile(int cloudAppProcessId, string projectPath, string filePathOrGuid, bool cleanUpCachedFile)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobUndoCheckOutFile(projectPath, filePathOrGuid, cleanUpCachedFile);
            });
        }

        public static async Task DownloadFile(int cloudAppProcessId, string projectPath, string filePathOrGuid)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobDownloadFile(projectPath, filePathOrGuid);
            });
        }

        /// <summary>
        /// showProgress is passed to _jobDownload, the batch job, while DownloadFile uses
        /// _jobDownloadFile and takes no progress flag.
        /// </summary>
        public static async Task DownloadFiles(int cloudAppProcessId, string projectPath, IEnumerable<string> filePathOrGuidCollection, bool showProgress)
        {
            await Task.Run(async () =>
            {
                CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
                await cmdr._jobDownload(projectPath, filePathOrGuidCollection, showProgress);
            });
        }

        /// <summary>
        /// Unlike the other mutating commands, this one awaits the handler directly without
        /// Task.Run, so the job starts on the caller's context.
        /// </summary>
        public static async Task MigrateToZip(int cloudAppProcessId, string projectPath)
        {
            CloudCliConsoleHandler cmdr = await _processSetups[cloudAppProcessId];
            await cmdr._jobMigrateToZip(projectPath);
        }
        #endregion
    }
}
