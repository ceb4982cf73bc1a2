using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.PlantToolsCommon.Cloud
{
    /// <summary>
    /// Releases check-outs left behind by an earlier run, choosing between check-in and undo.
    /// </summary>
    public static class StuckCheckOutRecovery
    {
        private static ILog Log => LogHelper.Log();

        /// <summary>
        /// Recovers a file check-out that an earlier run of a plant tool left behind. Compares
        /// the local file against the check-in time recorded in the file metadata to decide whether
        /// the lost work can be recovered by checking the file in, or whether the check-out can
        /// only be undone. Only a file checked out by me on this very machine is ever touched -
        /// anything else than my own check-out is left strictly alone.
        /// </summary>
        public static RecoveryResult ReleaseOwnStuckCheckOut(ICollaborationUtils utils, string filePath)
        {
            if (utils == null || string.IsNullOrEmpty(filePath))
            {
                return RecoveryResult.NotNeeded;
            }

            try
            {
                // The project check comes first so the per-file query only runs on collaboration
                // projects.
                if (!utils.IsCollaborationProject() || !utils.IsFileCheckedOutByMe(filePath))
                {
                    return RecoveryResult.NotNeeded;
                }

                if (!System.IO.File.Exists(filePath))
                {
                    // Nothing to upload and nothing lost - the check-out stays untouched.
                    Log.Warn("[PT-5656] <" + filePath + "> is checked out to me but does not exist locally - the check-out is left untouched.");

                    return RecoveryResult.Skipped;
                }

                DocFileInfo? docInfo = utils.GetDocFileInfo(filePath);

                // The same user may be checked out on several machines - only release my own local
                // lock and never touch the ones held on the other machines.
                if (docInfo != null && !string.IsNullOrEmpty(docInfo.CheckOutMachine)
                    && !string.Equals(docInfo.CheckOutMachine, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                {
                    Log.Info("[PT-5656] <" + filePath + "> is checked out to me on <" + docInfo.CheckOutMachine + ">, not on this machine - the check-out is left untouched.");

                    return RecoveryResult.Skipped;
                }

                if (HasUnsavedLocalChanges(filePath, docInfo))
                {
                    // Fall back to check-in with an empty comment; the file is not shared.
                    utils.CheckIn(filePath, string.Empty, false);

                    Log.Warn("[PT-5656] <" + filePath + "> was left checked out by an earlier run and carried local changes - uploaded and checked in.");

                    return RecoveryResult.CheckedIn;
                }

                // Reached only when the local file is not newer than the last check-in.
                utils.UndoCheckOut(filePath);

                Log.Warn("[PT-5656] <" + filePath + "> was left checked out by an earlier run without local changes - check-out undone.");

                return RecoveryResult.UndoneCheckOut;
            }
            catch (Exception ex)
            {
                Log.Error("[PT-5656] The stuck check-out of <" + filePath + "> could not be released. " + ex.Message, ex);

                return RecoveryResult.Failed;
            }
        }

        /// <summary>
        /// Decides, purely from the file metadata and the file system - no per-tool knowledge -
        /// whether the file carries changes that the last check-in does not contain.
        /// When the check-in time recorded in the metadata cannot be read at all, the unreconcilable
        /// state could be real lost work and wins over any risk of uploading an unchanged file.
        /// </summary>
        private static bool HasUnsavedLocalChanges(string filePath, DocFileInfo? docFileInfo)
        {
            // Missing metadata counts as changed so possible work is not discarded.
            if (docFileInfo == null || string.IsNullOrEmpty(docFileInfo.CheckedInTime))
            {
                return true;
            }

            // Parsed with the current culture; a time written in another culture's format may fail
            // here and count as changed.
            if (!DateTime.TryParse(docFileInfo.CheckedInTime, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out DateTime checkedInTime))
            {
                return true;
            }

            // Both sides are compared as local times without conversion; an equal time counts as
            // unchanged.
            return System.IO.File.GetLastWriteTime(filePath) > checkedInTime;
        }

        public enum RecoveryResult
        {
            /// <summary>
            /// The file is not a collaboration file checked out by me - nothing was done.
            /// </summary>
            NotNeeded,

            /// <summary>
            /// The local changes of the earlier run were recovered by a check-in.
            /// </summary>
            CheckedIn,

            /// <summary>
            /// No unsaved local changes were found - the dangling check-out was undone.
            /// </summary>
            UndoneCheckOut,

            /// <summary>
            /// The check-out is held on another machine or the file is missing locally - left untouched.
            /// </summary>
            Skipped,

            /// <summary>
            /// The recovery could not be completed.
            /// </summary>
            Failed
        }
    }
}
