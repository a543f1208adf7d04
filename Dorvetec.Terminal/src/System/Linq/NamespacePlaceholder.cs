namespace System.Linq
{
	// .NET 2.0 has no System.Linq; this lets the files' "using System.Linq;" compile here and in the terminal script.
	internal static class NamespacePlaceholder
	{
	}
}
