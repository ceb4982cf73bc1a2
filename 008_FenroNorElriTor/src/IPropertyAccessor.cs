namespace FenroNor.ElriTor
{
    /// <summary>
    /// Reads property values by name.
    /// </summary>
    public interface IPropertyAccessor
    {
        object this[string propertyName] { get; }
    }
}
