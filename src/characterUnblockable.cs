/// <summary>
/// Marks an item that unlocks a character once enough are collected.
/// </summary>
public interface characterUnblockable
{
}
