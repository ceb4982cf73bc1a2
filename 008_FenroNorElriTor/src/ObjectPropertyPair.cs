/*
 * Holds a plant object id and a property name, set once in the constructor and only readable
 * afterwards.
 */
namespace FenroNor.ElriTor
{
  public class ObjectPropertyPair
  {
    private readonly PlantObjectId m_objId;
    private readonly string m_propertyName;

    public ObjectPropertyPair(PlantObjectId objId, string propertyName)
    {
      m_objId = objId;
      m_propertyName = propertyName;
    }

    public PlantObjectId ObjectId
    {
      get { return m_objId; }
    }

    public string PropertyName
    {
      get { return m_propertyName; }
    }
  }
}
