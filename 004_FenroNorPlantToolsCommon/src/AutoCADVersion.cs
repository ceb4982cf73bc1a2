/*
 * Lists supported AutoCAD releases. None stands for no release.
 */
namespace FenroNor.PlantToolsCommon
{
    public enum AutoCADVersion
    {
        v2027 = 2027,

        v2026 = 2026,

        v2025 = 2025,

        v2024 = 2024,

        v2023 = 2023,

        v2022 = 2022,

        /// <summary>
        /// Values from v2022 up equal their year. v2021 and older carry the negated year, so they
        /// are below zero along with None.
        /// </summary>
        v2021 = -2021,

        v2020 = -2020,

        v2019 = -2019,

        v2018 = -2018,

        v2017 = -2017,

        v2016 = -2016,

        v2015 = -2015,

        v2014 = -2014,

        v2013 = -2013,

        v2012 = -2012,

        v2011 = -2011,

        v2010 = -2010,

        v2009 = -2009,

        None = -1
    }
}
