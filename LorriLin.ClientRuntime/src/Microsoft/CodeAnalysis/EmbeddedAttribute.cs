#pragma warning disable CS1591

namespace Microsoft.CodeAnalysis
{
#if !HAS_EMBEDDED_ATTRIBUTE
    /// <summary>
    /// A <see cref="System.Attribute" /> that marks types embedded into this assembly by the compiler.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Class | System.AttributeTargets.Delegate | System.AttributeTargets.Enum | System.AttributeTargets.GenericParameter | System.AttributeTargets.Interface | System.AttributeTargets.Struct, Inherited = false)]
    internal sealed class EmbeddedAttribute : global::System.Attribute
    {
    }
#endif
}
