/*
 * Four reorder moves, numbered 0 to 3 in declared order.
 */
namespace FenroNor.ElriTor.Enums
{
	public enum ReArrangeKey
	{
		Top,
		Up,
		Down,
		Bottom
	}
}
