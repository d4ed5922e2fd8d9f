/*
 * Describes a bean container that is itself a child and a collection. It adds child instantiation,
 * per-child resource lookup and membership-listener registration, plus one shared lock object that
 * __Fields exposes by reference.
 */
namespace java.beans.beancontext
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "java.beans.beancontext.BeanContextChild", "java.util.Collection", "java.beans.DesignMode", "java.beans.Visibility" })]
	public interface BeanContext : global::java.beans.beancontext.BeanContextChild, global::java.util.Collection, global::java.lang.Iterable, global::java.beans.DesignMode, global::java.beans.Visibility
	{
		// No initializer here; the __Fields copy holds the same reference, so locking on either
		// one locks the same monitor.
		public static readonly object globalHierarchyLock;

		// ThrowsAttribute records the checked Java exceptions declared for callers: an I/O failure
		// or a class that cannot be found.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
		object instantiateChild(string str);
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.IllegalArgumentException" })]
		global::java.io.InputStream getResourceAsStream(string str, global::java.beans.beancontext.BeanContextChild bcc);
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.IllegalArgumentException" })]
		global::java.net.URL getResource(string str, global::java.beans.beancontext.BeanContextChild bcc);
		void addBeanContextMembershipListener(global::java.beans.beancontext.BeanContextMembershipListener bcml);
		void removeBeanContextMembershipListener(global::java.beans.beancontext.BeanContextMembershipListener bcml);

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public static class __Fields
		{
			public readonly static object globalHierarchyLock;

			static __Fields()
			{
				globalHierarchyLock = global::java.beans.beancontext.BeanContext.globalHierarchyLock;
			}
		}
	}
}
