/*
 * Compiles a C# file under a root folder in memory and invokes one named method from it.
 * CreateRemoteCodeDomain builds an instance with the same root in a new application domain, and
 * calls on the returned proxy run there.
 */
namespace LR.Tools.CodeDomain
{
	using System;
	using System.CodeDom.Compiler;
	using System.IO;
	using System.Reflection;
	using Microsoft.CSharp;

	/// <summary>
	/// Compiles C# scripts and runs their methods.
	/// </summary>
	public class CodeDomain : MarshalByRefObject
	{
		private readonly string root;

		public CodeDomain(string root)
		{
			this.root = root;
		}

		public CodeDomain CreateRemoteCodeDomain()
		{
			// The constructor argument array carries root, so the remote instance resolves scripts
			// against the same folder.
			return (CodeDomain)AppDomain.CreateDomain("CodeDomain").CreateInstanceAndUnwrap(GetType().Assembly.FullName, GetType().FullName, false, 0, null, new object[] { root }, null, null);
		}

		public void Run(string script, string className, string methodName, object[] args)
		{
			CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(new CompilerParameters { GenerateInMemory = true, WarningLevel = 0 }, Path.Combine(root, script));
			if (results.Errors.HasErrors)
			{
				// Only the first compiler error is reported.
				throw new Exception(results.Errors[0].ToString());
			}
			Type type = results.CompiledAssembly.GetType(className, true);
			// Public, private, static and instance methods all match.
			MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance) ?? throw new MissingMethodException(className, methodName);
			// Instance methods get a new object from the parameterless constructor on every call.
			method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), args);
		}
	}
}
