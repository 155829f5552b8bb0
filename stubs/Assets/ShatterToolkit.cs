// Stand-in for the Shatter Toolkit asset: only the types that are named.
namespace ShatterToolkit
{
	public class Edge
	{
	}

	public class UvMapper
	{
	}

	public class ColorMapper
	{
	}
}
