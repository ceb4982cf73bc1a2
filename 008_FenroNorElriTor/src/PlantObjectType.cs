namespace FenroNor.ElriTor
{
    /// <summary>
    /// Placed objects and the two kinds of not-placed objects (NPO); see PlantObjectTypeExtension
    /// for the keys "PO", "G" and "NG".
    /// </summary>
    public enum PlantObjectType
    {
        None,
        GraphicalNotPlaced,
        NonGraphicalNotPlaced,
        Placed
    }
}
