/*
 * Twelve column identifiers numbered 0 to 11; reordering members changes their integer values.
 */
namespace FenroNor.ElriTor.Enums
{
	public enum RevisionsTableColumns
	{
		VersionType,
		VersionNumber,
		RcfName,
		DateTime,
		UserName,
		PcName,
		ProjectType,
		PnPDrawingGuid,
		ChangeDescription,
		Guid,
		ParentGuid,
		PTStatus
	}
}
