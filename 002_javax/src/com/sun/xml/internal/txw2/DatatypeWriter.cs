/*
 * Declares how a value is written out as text. getType names the class that is handled, and print
 * appends the value's text to a StringBuilder, using a NamespaceResolver for names.
 */
namespace com.sun.xml.@internal.txw2
{
	using IKVM.Attributes;

	[Signature("<DT:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface DatatypeWriter
	{
		[Signature("[Lcom/sun/xml/internal/txw2/DatatypeWriter<*>;")]
		public static readonly DatatypeWriter[] BUILDIN;

		[Signature("()Ljava/lang/Class<TDT;>;")]
		global::java.lang.Class getType();

		[Signature("(TDT;Lcom/sun/xml/internal/txw2/NamespaceResolver;Ljava/lang/StringBuilder;)V")]
		void print(object obj, NamespaceResolver nr, global::java.lang.StringBuilder sb);

		/// <summary>
		/// Hidden from Java. Its BUILDIN holds the same array reference as the interface field,
		/// read when __Fields is initialized.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public static readonly DatatypeWriter[] BUILDIN = DatatypeWriter.BUILDIN;
		}
	}

}
