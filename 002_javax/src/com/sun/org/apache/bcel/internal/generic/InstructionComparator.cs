/*
 * Declares an equality test over two Instruction values and a shared DEFAULT comparator. The
 * nested __Fields class exposes that same DEFAULT reference as an ordinary static field.
 */
namespace com.sun.org.apache.bcel.@internal.generic
{
	public interface InstructionComparator
	{
		public static readonly global::com.sun.org.apache.bcel.@internal.generic.InstructionComparator DEFAULT;

		bool equals(global::com.sun.org.apache.bcel.@internal.generic.Instruction i1, global::com.sun.org.apache.bcel.@internal.generic.Instruction i2);

		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public static class __Fields
		{
			public readonly static global::com.sun.org.apache.bcel.@internal.generic.InstructionComparator DEFAULT;

			static __Fields()
			{
				// Copied once, when __Fields is first used.
				DEFAULT = global::com.sun.org.apache.bcel.@internal.generic.InstructionComparator.DEFAULT;
			}
		}
	}
}
