namespace FenroNor.Swp
{
  using System.Text.RegularExpressions;

  /// <summary>
  /// Store license pattern.
  /// </summary>
  public static class LicensePattern
  {
    #region Consts

    /// <summary>
    /// Serial number pattern.
    /// </summary>
    private const string SerialNumberPattern = @"\d\d\d\d\d-\d\d\d\d\d-\d\d\d\d\d\d-\d+";
    #endregion

    /// <summary>
    /// Check if formate of serial number is valid.
    /// </summary>
    /// <param name="serialNumber">Serial number.</param>
    /// <returns>Returns true if format is fine.</returns>
    public static bool IsValidSerialNumberFormat(string serialNumber)
    {
      return !string.IsNullOrEmpty(serialNumber) && Regex.IsMatch(serialNumber, SerialNumberPattern);
    }
  }
}
