/*
 * Keeps rolling backups of a file and tests whether a file is locked. MakeSaveCopy first moves any
 * existing .bak into the temp folder as .ba0, after shifting older temp copies up towards .ba9,
 * then copies the file to a fresh .bak beside it; IsFileInUse tries renaming the file away and
 * back.
 */
using log4net;
using System.IO;
using FenroNor.PlantToolLogger;

namespace FenroNor.PlantToolsCommon
{
  public static class FileUtils
  {
    private static ILog Log => LogHelper.Log();

    /// <summary>
    /// Создает файл с соответствующим именем, сдвигая старые бэкапы в папку TEMP
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static string MakeSaveCopy(string filePath)
    {
      var backFilePath = filePath + ".bak";
      if (File.Exists(backFilePath))
      {
        var backName = Path.GetFileName(filePath);
        // Counting down frees each slot before it is filled: the old .ba9 is deleted, .ba8 becomes
        // .ba9, then .ba7 becomes .ba8, and so on until .ba0 becomes .ba1.
        for (int i = 9; i > 0; i--)
        {
          var movingTo = Path.Combine(Path.GetTempPath(), $"{backName}.ba{i}");
          var movingFrom = Path.Combine(Path.GetTempPath(), $"{backName}.ba{i - 1}");
          if (File.Exists(movingTo) && (i == 9))
            File.Delete(movingTo);

          if (File.Exists(movingFrom))
          {
            // Write times are read before each move and set again afterwards, so every copy keeps
            // its source's time.
            var lastWriteTime = File.GetLastWriteTimeUtc(movingFrom);
            File.Move(movingFrom, movingTo);
            File.SetLastWriteTimeUtc(movingTo, lastWriteTime);
          }
        }

        var savePath = Path.Combine(Path.GetTempPath(), backName + ".ba0");
        var lastWriteTime1 = File.GetLastWriteTimeUtc(backFilePath);
        File.Move(backFilePath, savePath);
        File.SetLastWriteTimeUtc(savePath, lastWriteTime1);
      }

      var lastWriteTime2 = File.GetLastWriteTimeUtc(filePath);
      File.Copy(filePath, backFilePath, true);
      File.SetLastWriteTimeUtc(backFilePath, lastWriteTime2);
      return backFilePath;
    }

    public static bool IsFileInUse(string? file)
    {
      var result = false;
      if (!string.IsNullOrWhiteSpace(file))
      {
        if (File.Exists(file))
        {
          try
          {
            // Null, blank or missing names give false; an exception from either rename counts as
            // in use.
            var interimFile = file + "_";
            File.Move(file, interimFile);
            File.Move(interimFile, file);
          }
          catch
          {
            result = true;
          }
        }
      }
      return result;
    }
  }
}
