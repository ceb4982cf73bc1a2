namespace FenroNor.ElriTor
{
    /// <summary>
    /// ColorScheme defines the color scheme of application
    /// </summary>
    public enum ColorScheme
    {
        /// <summary>
        /// Zero means no scheme is set. Values are fixed numbers because they may be saved as
        /// integers.
        /// </summary>
        None = 0,
        /// <summary>
        /// Legacy DevExpress like and Visual Studio like by default
        /// </summary>
        Dark = 1,

        /// <summary>
        /// Legacy DevExpress like and Visual Studio like by default
        /// </summary>
        Light = 2,

        /// <summary>
        /// Dark color with green accents
        /// </summary>
        Dark2020 = 3,

        /// <summary>
        /// DevExpress default light
        /// </summary>
        DevExpressLight = 4,

        /// <summary>
        /// DevExpress default dark
        /// </summary>
        DevExpressDark = 5,

        /// <summary>
        /// High contrast (three-frame toggle switch image with an all-off state)
        /// </summary>
        HighContrast = 6,
    }
}
