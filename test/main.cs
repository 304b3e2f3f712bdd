/*
 * Script classes for Run, one printing its domain's name, one throwing.
 */
using System;
class Hello { static void Main() { Console.WriteLine("hello"); } }
class Main
{
	public void Run() { Console.WriteLine(AppDomain.CurrentDomain.FriendlyName); }
	void Throw() { throw new Exception("boom"); }
}
