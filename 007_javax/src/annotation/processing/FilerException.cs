/*
 * Signals a filer failure as a java.io.IOException that carries only a message string.
 */
namespace javax.annotation.processing
{
    public class FilerException : global::java.io.IOException
    {
        internal const global::System.Int64 serialVersionUID = 8426423106453163293L;

        public FilerException(string s)
            : base(s)
        {
        }
    }
}
