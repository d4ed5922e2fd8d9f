/*
 * Connects default signal handlers for gtype by reflection: for each method declared on t that
 * overrides a base method, the first DefaultSignalHandlerAttribute on the base names a static
 * non-public method on its Type taking a GType, which is then invoked.
 */
using System;
using System.Reflection;
using GLib;

public static class Patch {

	// The type t should need a default handler
	private static void ConnectDefaultHandlers (GLib.GType gtype, Type t)
	{
		MethodInfo[] methods = t.GetMethods (BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic);
		foreach (MethodInfo m in methods) {
			MethodInfo b = m.GetBaseDefinition ();
			// A method that overrides nothing is its own base definition and is skipped.
			if (b == m)
				continue;
			foreach (object att in b.GetCustomAttributes (typeof (DefaultSignalHandlerAttribute), false)) {
				DefaultSignalHandlerAttribute handler = att as DefaultSignalHandlerAttribute;
				MethodInfo connect = handler.Type.GetMethod (handler.ConnectionMethod, BindingFlags.Static | BindingFlags.NonPublic, null, new Type [] { typeof (GLib.GType)}, new ParameterModifier [0]);
				connect.Invoke (null, new object [] { gtype });
				break; // one DefaultSignalHandlerAttribute per method
			}
		}
	}
}
