using System;

namespace Tests
{
	/// <summary>
	/// A run of the program in an app domain of its own, so that every run starts with its own static
	/// state, as a new process would.
	/// </summary>
	public static class Isolated
	{
		public static T Create<T> () where T : MarshalByRefObject
		{
			var domain = AppDomain.CreateDomain ("run-" + Guid.NewGuid ().ToString ("N"), null, new AppDomainSetup {
				ApplicationBase = AppDomain.CurrentDomain.BaseDirectory
			});
			return (T)domain.CreateInstanceAndUnwrap (typeof (T).Assembly.FullName, typeof (T).FullName);
		}
	}
}
