using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;

namespace Tests
{
	/// <summary>
	/// Runs a test body on its own copy of the game's assemblies, so that every test starts with
	/// the static state of a new process, as the program does when a player starts it.
	/// </summary>
	public static class Fresh
	{
		public static void Run(Action body)
		{
			var context = new Isolated();
			Assembly tests = context.LoadFromAssemblyName(typeof(Fresh).Assembly.GetName());
			Type type = tests.GetType(body.Method.DeclaringType.FullName);
			object target = body.Target == null ? null : Activator.CreateInstance(type, true);
			MethodInfo method = type.GetMethod(body.Method.Name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		sealed class Isolated : AssemblyLoadContext
		{
			protected override Assembly Load(AssemblyName name)
			{
				if (name.Name != "Game" && name.Name != "Host" && name.Name != "Tests") return null;
				return LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll"));
			}
		}
	}
}
