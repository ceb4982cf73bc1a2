using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.FileIO;
using SearchOption = System.IO.SearchOption;

namespace System.IO;

/// <summary>
/// This extension helps delete a file or a directory, putting it to the recycle bin. 
/// <br></br> Used like : 
/// <br></br>--------------------------------------
/// <br></br>
///     if (logFile.FileRecycle() == false)
///     {
///        File.Delete(logFile);
///     }
/// <br></br>--------------------------------------
/// <br></br>
///     if (Directory.DirectoryRecycle(@"C:\Plant_Studies\Torture_Indiv") == false)
///     {
///        Directory.CreateDirectory(@"C:\Plant_Studies\Torture_Indiv");
///     }
/// <br></br>--------------------------------------
/// <br></br>
/// </summary>
public static class DeleteToRecycleBinExtension
{
    /// <summary>
    /// Static and shared by both methods; each call clears it, so it holds only the last failing
    /// call's exception.
    /// </summary>
    public static Exception LastDeleteToRecycleException { get; private set; }

    /// <summary>
    /// Delete a file to recycle bin.
    /// </summary>
    /// <param name="fileToDelete">full path with file name to be deleted</param>
    public static bool FileRecycle(this string fileToDelete, SearchOption searchOption = SearchOption.TopDirectoryOnly)
    {
        LastDeleteToRecycleException = null;
        try
        {
            // The name is a search pattern, so with AllDirectories same-named files in subfolders
            // are also deleted.
            List<string> paths = Directory
                .GetFiles(Path.GetFullPath(Path.GetDirectoryName(fileToDelete)), Path.GetFileName(fileToDelete), searchOption)
                .ToList();
            // Backups such as log.txt.bak or log.txt.bak2 are collected too.
            var pathBackups = Directory
                .GetFiles(Path.GetFullPath(Path.GetDirectoryName(fileToDelete)), Path.GetFileName(fileToDelete) + ".bak*", searchOption)
                .ToList();
            
            // if there are backup files called filename.bak*
            if (pathBackups.Count > 0)
            {
                paths.AddRange(pathBackups);
            }

            // delete all selected files
            if (paths.Count > 0)
            {
                foreach (var path in paths)
                {
                    FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                }

                // False means nothing matched and nothing was deleted.
                return true;
            }

            return false;
            
         
        }
        catch (Exception e)
        {
            // Kept for later inspection, then rethrown so callers still see the failure.
            LastDeleteToRecycleException = e;
            throw;
        }
    }

    /// <summary>
    /// Delete a directory and all of its content to recycle bin.
    /// </summary>
    public static bool DirectoryRecycle(this string directoryToDelete)
    {
        LastDeleteToRecycleException = null;
        try
        {
            // Removes the whole tree; a missing directory throws, so this only returns true or
            // throws.
            FileSystem.DeleteDirectory(Path.GetFullPath(directoryToDelete), UIOption.OnlyErrorDialogs,
                RecycleOption.SendToRecycleBin);
            return true;
        }
        catch (Exception e)
        {
            LastDeleteToRecycleException = e;
            throw;
        }
    }
    

}
