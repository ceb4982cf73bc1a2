using System;
using System.IO;
using System.Management;

namespace FenroNor.Swp
{
  /// <summary>
  /// Builds and compares a disk-based fingerprint; each disk part is the PNP device ID text after
  /// its last backslash.
  /// </summary>
  public class HardwareIdUtils
  {
    private const string PNPDeviceId = "PNPDeviceId";
    private const string Win32_DiskDrive = "Win32_DiskDrive";

    /// <summary>
    /// Generate hardware ID algrithm:
    /// The value is generated from the disk that contains the operating system and the first disk from Win32_DiskDrive.
    /// If thre two disks are the same, the hardware ID contains only one disk hardware ID.
    /// If the two disks are different, the hardware ID is: {DiskID1}\{DiskID2}
    /// If some information about the disks can't be found, then it is not contains in the hardware ID.
    /// </summary>
    /// <returns> The string of hardware ID. </returns>
    public static string GenerateHardwareId()
    {
      var firstDiskId = GetFirstDiskHwdId();
      var osDiskId = GetOSDiskHwdId();
      // Either ID may be null when WMI returns nothing; two nulls return null, and one null
      // formats as an empty part, e.g. "ABC\".
      if (firstDiskId == osDiskId) return firstDiskId;
      return string.Format("{0}\\{1}", firstDiskId, osDiskId);
    }
    public static bool AreHardwareIdsEqual(string hwdId1, string hwdId2)
    {
      // Two IDs match when they share any backslash-separated part, so "A\B" equals "B" and "C\A".
      // A null ID throws here unless both are null.
      if (hwdId1 == hwdId2) return true;
      var hwdIdSplit1 = hwdId1.Split('\\');
      var hwdIdSplit2 = hwdId2.Split('\\');

      foreach (string hwdPart1 in hwdIdSplit1)
        foreach (string hwdPart2 in hwdIdSplit2)
          if (hwdPart1 == hwdPart2)
            return true;

      return false;
    }

    /// <summary>
    /// Returns an empty string when the ID is null, empty or has no backslash, so such a disk adds
    /// an empty part.
    /// </summary>
    private static string GetLastPartFromDiskId(string diskId)
    {
      if (!string.IsNullOrEmpty(diskId))
      {
        var index = diskId.LastIndexOf('\\');
        if (index != -1)
          return diskId.Substring(index + 1);
      }
      return String.Empty;
    }

    private static string GetFirstDiskHwdId()
    {
      var queryWin32_DiskDrive = new SelectQuery(Win32_DiskDrive);
      using (ManagementObjectSearcher searcherWin32_DiskDrive = new ManagementObjectSearcher(queryWin32_DiskDrive))
      {
        var managament = searcherWin32_DiskDrive.Get();
        var diskDrives = managament.GetEnumerator();
        // Only the first drive WMI enumerates is used; with no drives, or no PNP device ID, the
        // result is null.
        if (diskDrives.MoveNext())
        {
          var diskDrive = diskDrives.Current;
          var _pnpDeviceId = diskDrive.GetPropertyValue(PNPDeviceId);
          if (_pnpDeviceId != null)
          {
            return GetLastPartFromDiskId(_pnpDeviceId.ToString());
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Get ID of the disk with the operaring system.
    /// </summary>
    /// <returns> ID of disk with the operating system. </returns>
    private static string GetOSDiskHwdId()
    {
      // Any WMI failure is swallowed and gives null, so fingerprinting never throws from this
      // path.
      try
      {
        // WMI expects the drive as "C:", so the trailing backslash from the path root is removed.
        string driveLetter = Path.GetPathRoot(Environment.SystemDirectory).TrimEnd('\\');
        string query = string.Format("ASSOCIATORS OF {{Win32_LogicalDisk.DeviceID='{0}'}} WHERE ResultClass=Win32_DiskPartition", driveLetter);
        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
        {
          foreach (ManagementBaseObject pp in searcher.Get())
          {
            // The first partition that has an associated drive decides the result; the first drive
            // found returns at once.
            query = string.Format("ASSOCIATORS OF {{Win32_DiskPartition.DeviceID='{0}'}} WHERE ResultClass=Win32_DiskDrive", pp["DeviceID"]);
            using (ManagementObjectSearcher searcher1 = new ManagementObjectSearcher(query))
            {
              foreach (ManagementBaseObject dd in searcher1.Get())
              {
                string dHwdId = dd[PNPDeviceId].ToString();
                return GetLastPartFromDiskId(dHwdId);
              }
            }
          }
        }
      }
      catch (Exception)
      {
      }
      return null;
    }
  }

}
