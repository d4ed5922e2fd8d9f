/*
 * Declares actions an accessible object can run, each addressed by an integer index.
 * getAccessibleActionCount reports how many exist, getAccessibleActionDescription names one, and
 * doAccessibleAction runs one and returns a bool.
 */
namespace javax.accessibility
{

	public interface AccessibleAction
	{

		/// <summary>
		/// Static readonly, not const, so callers read these names at run time rather than
		/// compiling them in.
		/// </summary>
		public static readonly global::System.String TOGGLE_EXPAND;
		public static readonly global::System.String INCREMENT;
		public static readonly global::System.String DECREMENT;
		public static readonly global::System.String CLICK;
		public static readonly global::System.String TOGGLE_POPUP;

		int getAccessibleActionCount();

		string getAccessibleActionDescription(int i);

		bool doAccessibleAction(int i);

		[global::IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public static readonly string TOGGLE_EXPAND = AccessibleAction.TOGGLE_EXPAND;
			public static readonly string INCREMENT = AccessibleAction.INCREMENT;
			public static readonly string DECREMENT = AccessibleAction.DECREMENT;
			public static readonly string CLICK = AccessibleAction.CLICK;
			public static readonly string TOGGLE_POPUP = AccessibleAction.TOGGLE_POPUP;
		}

	}

}
