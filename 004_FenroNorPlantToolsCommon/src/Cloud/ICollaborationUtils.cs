/*
 * Declares the contract for collaboration-project files held on a server: a session is started for
 * an AutoCADVersion and closed, and files are added, checked out, checked in, downloaded, removed
 * and queried for their check-out state. Many members take a string named as either a file path or
 * a GUID. Two lists expose checked-out files and files marked for undo check-out. Dialog members
 * report a refused check-out. Two enums sit beside it: a project load result and a download scope.
 */
using System.Collections.Generic;

namespace FenroNor.PlantToolsCommon.Cloud
{
    public interface ICollaborationUtils
    {
        List<string> CheckedOutFiles { get; }
        List<string> MarkedForUndoCheckOutFiles { get; }

        void Start(AutoCADVersion autoCADVersion);
        void Close();
        void MigrateToZip();
        bool HasPTFilesOnServer();

        DocFileInfo GetDocFileInfo(string filePathOrGuid);

        void AddFileToServer(string filePath, bool keepCheckedOut = false);

        bool AvailableForCheckOut(string filePathOrGuid);

        void AddOrCheckIn(string[] filePathsOrGuids, string comment, bool keepCheckedOut);
        void CheckIn(string filePathOrGuid, string comment, bool keepCheckedOut);
        /// <summary>
        /// The overloads differ only by cleanUpCachedFile, and the shorter ones leave that choice
        /// to the implementation.
        /// </summary>
        void CheckIn(string filePathOrGuid, string comment, bool keepCheckedOut, bool cleanUpCachedFile);

        void CheckIn(string[] filePathsOrGuids, string comment, bool keepCheckedOut);
        void CheckIn(string[] filePathsOrGuids, string comment, bool keepCheckedOut, bool cleanUpCachedFile);
        void CheckOut(string filePathOrGuid, string comment);
        void CheckOutMultipleFiles(List<string> filePathOrGuids, string comment);

        /// <summary>
        /// Marking for undo check-out is declared apart from UndoCheckOut, with its own remove and
        /// query members.
        /// </summary>
        void MarkForUndoCheckOut(string filePathOrGuid);
        void RemoveMarkForUndoCheckOut(string filePathOrGuid);
        bool IsMarkForUndoCheckOut(string filePathOrGuid);
        void UndoCheckOut(string filePathOrGuid);
        void UndoCheckOut(string filePathOrGuid, bool cleanUpCachedFile);

        void CreateProjectFile(string filePath);

        /// <summary>
        /// Both Download overloads default showProgress to true.
        /// </summary>
        void Download(string filePath, bool showProgress = true);
        void Download(string[] filePaths, bool showProgress = true);

        bool ExistsInMisc(string filePath);
        bool FileExistsOnServer(string filePath);
        string GetCheckedOutByUser(string filePathOrGuid);
        string GetCheckedOutTime(string filePathOrGuid);
        bool EnsureProjectLoggedIn();
        bool IsCollaborationProject();
        bool IsFileCheckedOutByMe(string filePathOrGuid);

        void RemoveFileFromServer(string filePath);
        void RemoveFilesFromServer(string[] filePaths);
        void RemoveProjectFile(string filePath);

        void ShowCannotCheckedOutSettingsDialog(string filename, string checkedOutByUser);
        void ShowCannotCheckOutDialog(string filename, string checkedOutByUser);
        void ShowCannotCheckOutDialogNPO(string filename, string checkedOutByUser);
        void ShowCannotCheckOutDialogNPOXml(string filename, string checkedOutByUser);
        void ShowCannotCheckOutDialogNPOSameUser(string filename);
        /// <summary>
        /// The filter parameter is optional and defaults to null.
        /// </summary>
        List<string> GetFileNamesFromCollaborationFolder(string configurationFolder, string filter = null);
    }

    public enum LoadProjectResult
    {
        OK,
        LoginFailed,
    }

    public enum PtDownloadScope
    {
        None,
        PlantToolsZIP,
        AllPlantTools,
        All,
    }
}
