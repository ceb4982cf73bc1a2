/*
 * Names a plain list of plant object ids, adding no members.
 */
using System.Collections.Generic;

namespace FenroNor.ElriTor
{
  public class PlantObjectIdList : List<PlantObjectId>
  {
  }
}
