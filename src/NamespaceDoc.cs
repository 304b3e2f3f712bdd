/*
 * Declares an empty internal class with only a parameterless constructor in this namespace.
 */
namespace Shell.NET.RunScript
{
	using LR.App;
	using LR.Tools;
	using LR.Tools.CodeDomain;

	internal class NamespaceDoc
	{
		public NamespaceDoc()
		{
		}
	}
}
