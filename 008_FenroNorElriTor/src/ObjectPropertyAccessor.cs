/*
 * Exposes one plant object's properties by name; each indexer read forwards the stored id and the
 * name to the data accessor, caching nothing.
 */
namespace FenroNor.ElriTor
{
  public class ObjectPropertyAccessor : IPropertyAccessor
  {
    private readonly IObjectDataAccessor _objDataAccessor;
    private readonly PlantObjectId _objId;

    public ObjectPropertyAccessor(IObjectDataAccessor objDataAccessor, PlantObjectId objId)
    {
      _objDataAccessor = objDataAccessor;
      _objId = objId;
    }

    public object this[string propertyName]
    {
      get { return _objDataAccessor.GetObjectProperty(_objId, propertyName); }
    }
  }
}
