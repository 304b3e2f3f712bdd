/*
 * Runs a method from a C# script file given on the command line. The static Main passes the
 * arguments to the inherited Enter and exits the process with its result. The constructor
 * registers the script, class, method and root options. The overridden Main makes the root the
 * working directory, builds a CodeDomain there, creates a remote CodeDomain from it, and runs the
 * chosen method of the chosen class in the script.
 */
namespace Shell.NET.RunScript
{
	using System;
	using LR.App;
	using LR.Tools;
	using LR.Tools.CodeDomain;

	/// <summary>
	/// RunScript 使用方法:
	/// RunScript [选项] -s filename
	/// 选项: [-c class] [-m method] [-r path]
	/// 例：
	///	RunScript -s hello.cs -c Hello -m Main -r e:/so/cs
	/// </summary>
	public class App : CmdLineApp
	{
		[STAThread]
		private static void Main(string[] args)
		{
			CmdLineApp app = new App();
			System.Environment.Exit(app.Enter(args));
		}

		protected App()
		{
			AddCmdLineOption("script", 's', true, true, "", "-s script",	"name of the script to execute.");
			AddCmdLineOption("class", 'c', true, false, "Main", "-c class",	"name of the class to use.");
			AddCmdLineOption("method", 'm', true, false, "Run", "-m method", "name of the method to invoke.");
			AddCmdLineOption("root", 'r', true, false, ".", "-r root", "root path for the scripts.");
		}

		protected override string[] UsageLines
		{
			get
			{
				return new string[] { "usage: RunScript [options] -s script" };
			}
		}

		protected override int Main()
		{
			// The working directory is changed before the CodeDomain is built, so the CodeDomain
			// gets the root path and relative script names are read against it.
			Environment.CurrentDirectory = GetOption('r');

			CodeDomain codeDomain = new CodeDomain(Environment.CurrentDirectory);
			CodeDomain appDomain = codeDomain.CreateRemoteCodeDomain();

			string script = GetOption('s');
			string className = GetOption('c');
			string methodName = GetOption('m');

			// The empty array passes no arguments to the invoked method.
			appDomain.Run(script, className, methodName, new object[]{});

			return 0;
		}
	}
}
