/*
 * Base class for command-line programs. Subclasses register options, then Enter reads arguments as
 * name-value pairs and calls Main only when every argument is consumed and no required option is
 * left unset. Otherwise, or when Main throws, it prints usage or the base error message and
 * returns 1.
 */
namespace LR.App
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A command-line program: options, usage and exit code.
	/// </summary>
	public abstract class CmdLineApp
	{
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private string usage;

		protected abstract string[] UsageLines { get; }

		protected abstract int Main();

		protected void AddCmdLineOption(string name, char letter, bool hasValue, bool required, string defaultValue, string syntax, string description)
		{
			// Required options start as null, which Enter reads as unset until an argument pair
			// overwrites it.
			values["-" + letter] = required ? null : defaultValue;
			usage += "\n\t" + syntax + "\t" + description;
		}

		protected string GetOption(char letter)
		{
			return values["-" + letter];
		}

		public int Enter(string[] args)
		{
			int i = 0;
			// Stops at the first unknown key or an unpaired last argument. For example, with args
			// {-o, a, -z}, the loop ends at i=2, so usage is printed.
			for (; i + 1 < args.Length && values.ContainsKey(args[i]); i += 2)
			{
				values[args[i]] = args[i + 1];
			}
			try
			{
				if (i == args.Length && !values.ContainsValue(null))
				{
					return Main();
				}
				Console.Error.WriteLine(string.Join("\n", UsageLines) + usage);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.GetBaseException().Message);
			}
			return 1;
		}
	}
}
