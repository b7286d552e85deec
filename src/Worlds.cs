/// <summary>
/// The two ground sets WorldCreation switches between.
/// </summary>
public enum Worlds
{
	world1,
	world2
}
