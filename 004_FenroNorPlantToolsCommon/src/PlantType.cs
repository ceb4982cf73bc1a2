namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Lists the possible versions (flavours) of Autodesk Plant Design Suite.
    /// </summary>
    public enum PlantType
    {
        /// <summary>Not working in any of known Plant products.</summary>
        None = 0,

        /// <summary>Working with P&amp;ID product.</summary>
        PID = 1,

        /// <summary>Working with Plant3D product.</summary>
        Plant3D = 2
    }
}
