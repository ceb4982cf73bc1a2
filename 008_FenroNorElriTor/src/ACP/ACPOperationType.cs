namespace FenroNor.ElriTor.ACP
{
    /// <summary>
    /// Kind of operation carried by ACPOperationEventArgs. The values are defined by the host
    /// modules; nothing in this library names one.
    /// </summary>
    public enum ACPOperationType
    {
    }
}
