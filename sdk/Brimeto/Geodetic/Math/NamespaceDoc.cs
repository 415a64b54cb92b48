namespace Brimeto.Geodetic.Math
{ // body is here to get Doxygen to generate a namespace level comment summary
	/// <summary>
	/// Empty type that exists only to carry documentation for the namespace.
	/// </summary>
	public class NamespaceDoc
	{
	}
}
