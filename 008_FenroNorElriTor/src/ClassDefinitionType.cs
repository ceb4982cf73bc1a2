/*
 * Kinds of class definition, from built-in plant classes to custom classes and folders.
 */
namespace FenroNor.ElriTor
{
    public enum ClassDefinitionType
    {
        None,
        P3dClass,
        PIdClass,
        CustomClass,
        CustomFolder
    }
}
