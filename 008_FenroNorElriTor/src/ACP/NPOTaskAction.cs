namespace FenroNor.ElriTor.ACP
{
    /// <summary>
    /// Action to perform with an NPOTransferClass. The values are defined by the host modules;
    /// nothing in this library names one.
    /// </summary>
    public enum NPOTaskAction
    {
    }
}
