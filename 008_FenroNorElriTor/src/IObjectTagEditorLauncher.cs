/*
 * Declares opening an assign-tag dialog and getting a value.
 */
namespace FenroNor.ElriTor
{
    public interface IObjectTagEditorLauncher
    {
        bool OpenAssignTagDialog();

        object GetValue();
    }
}
