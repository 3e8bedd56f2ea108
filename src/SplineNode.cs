/// <summary>
/// Named only by the node callbacks in Enums.cs.
/// </summary>
public class SplineNode
{
}
