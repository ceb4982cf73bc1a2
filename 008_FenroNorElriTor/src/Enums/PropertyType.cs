/*
 * Four property categories; None is zero and thus the default.
 */
namespace FenroNor.ElriTor.Enums
{
	public enum PropertyType
	{
		None,
		Autocad,
		Drawing,
		Property,
	}
}
