namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// Where a tag part takes its value from (see TagPartValueProvider).
    /// </summary>
    public enum TagPartType
    {
        Empty,
        FormatOnly,
        TargetObject,
        OtherObject,
        Project,
        Drawing
    }
}
