/*
 * Names a Collection of objects; it adds no members of its own.
 */
using System;
using System.Collections.ObjectModel;

namespace FenroNor.PlantToolsCommon {

    public class ObjectCollection : Collection<Object> {
    }
}
