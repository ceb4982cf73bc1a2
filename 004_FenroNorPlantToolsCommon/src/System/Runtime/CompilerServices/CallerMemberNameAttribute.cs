namespace System.Runtime.CompilerServices;

/// <summary>
/// Put on the actual name of the method that calls some other method, to be used by the called one.
/// </summary>
sealed class CallerMemberNameAttribute : Attribute
{
}
