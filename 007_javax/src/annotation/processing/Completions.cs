/*
 * Builds completion suggestions, each a value string paired with a message string, through two
 * static factory methods. The class itself cannot be created because its only constructor is
 * private. Both factories return the nested SimpleCompletion, which checks its arguments once in
 * its constructor and afterwards only returns the stored strings.
 */
namespace javax.annotation.processing
{
    public class Completions : global::java.lang.Object
    {
        private Completions()
        {
        }

        public static global::javax.annotation.processing.Completion of(string value, string message)
        {
            return new SimpleCompletion(value, message);
        }

        /// <summary>
        /// Passes an empty message rather than null, so a call with a non-null value gets past the
        /// constructor's null check.
        /// </summary>
        public static global::javax.annotation.processing.Completion of(string value)
        {
            return new SimpleCompletion(value, "");
        }

        [global::IKVM.Attributes.InnerClassAttribute((string)null, (global::IKVM.Attributes.Modifiers)10), global::IKVM.Attributes.SourceFileAttribute("Completions.java")]
        [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.annotation.processing.Completion" })]
        internal sealed class SimpleCompletion : global::java.lang.Object, global::javax.annotation.processing.Completion
        {
            private string value;
            private string message;

            internal SimpleCompletion(string value, string message)
            {
                // Both strings are checked, so of(null) and of("x", null) both throw here.
                if (value == null || message == null)
                {
                    throw new global::java.lang.NullPointerException("Null completion strings not accepted.");
                }
                this.value = value;
                this.message = message;
            }

            public string getValue()
            {
                return value;
            }

            public string getMessage()
            {
                return message;
            }

            public override string toString()
            {
                // For value "x" and message "y" this yields ["x", "y"]; quotes inside either
                // string are not escaped.
                return "[\"" + value + "\", \"" + message + "\"]";
            }
        }
    }
}
