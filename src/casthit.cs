/// <summary>
/// Holds an index, a distance and a name for one hit.
/// </summary>
struct casthit
{
	public int index;
	public float distance;
	public string name;
}
