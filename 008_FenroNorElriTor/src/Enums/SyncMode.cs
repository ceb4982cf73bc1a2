/*
 * Five sync triggers; Never is zero, so it is the default.
 */
namespace FenroNor.ElriTor.Enums
{
	public enum SyncMode
	{
		Never,
		OnProjectLoad,
		OnDrawingOpen,
		OnInterval,
		OnDrawingSave
	}
}
