namespace FenroNor.ElriTor.Enums
{
    public enum ClassType
    {
        /// <summary>
        /// Default value, 0.
        /// </summary>
        None,
        PID,
        P3D,
        ORTHO
    }
}
