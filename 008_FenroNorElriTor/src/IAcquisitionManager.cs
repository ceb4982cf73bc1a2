/*
 * Resolves acquired property values; one overload also returns the source object-property pairs
 * through an out list.
 */
using System.Collections.Generic;

namespace FenroNor.ElriTor
{
    public interface IAcquisitionManager
    {        
        object GetAcquisitionValue(PlantObjectId objectId, string propertyName, out List<ObjectPropertyPair> acqSrcObjPropPairList);

        object GetAcquisitionValue(PlantObjectId objectId, string propertyName);
    }
}
