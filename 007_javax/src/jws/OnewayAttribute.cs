namespace javax.jws
{
    /// <summary>
    /// Exposes the Java Oneway annotation as a .NET attribute for methods only. It carries no
    /// elements, so apart from the raw-definition constructor there is just a public parameterless
    /// one.
    /// </summary>
    [global::IKVM.Attributes.InnerClassAttribute("javax.jws.$ProxyOneway", (global::IKVM.Attributes.Modifiers)16)]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "javax.jws.Oneway" })]
    [global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)16)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Method)]
    public sealed class OnewayAttribute : global::ikvm.@internal.AnnotationAttributeBase, global::javax.jws.Oneway
    {
        // Passes a raw definition array to setDefinition, and is hidden from editor completion.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public OnewayAttribute(object[] a)
            : this()
        {
            setDefinition(a);
        }

        public OnewayAttribute()
            : base((global::java.lang.Class)global::IKVM.Runtime.ByteCodeHelper.GetClassFromTypeHandle(typeof(global::javax.jws.Oneway).TypeHandle))
        {
        }
    }
}
