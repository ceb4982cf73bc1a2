namespace FenroNor.ElriTor
{
    /// <summary>
    /// One part of a project (P&amp;ID, piping, ...) with its database and its project and drawing
    /// properties.
    /// </summary>
    public interface IProjectPart_
    {
        IDatabase_ Database { get; }

        object GetProjectProperty(string category, string property);

        string GetDrawingProperty(string dwgGuid, string category, string property);
    }
}
