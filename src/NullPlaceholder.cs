/// <summary>
/// Declares a sealed class with no members of its own.
/// </summary>
sealed class NullPlaceholder
{
}
