namespace FenroNor.ElriTor.ACP
{
    /// <summary>
    /// The extra ACP relationship database, created by IDatabase_.CreateACPDatabase.
    /// </summary>
    public interface IACPDatabase
    {
    }
}
