/// <summary>
/// Marks an item that can be spawned on the road.
/// </summary>
public interface Spawnable
{
}
