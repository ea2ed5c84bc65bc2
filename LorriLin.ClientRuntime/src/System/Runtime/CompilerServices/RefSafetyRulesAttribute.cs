#pragma warning disable CS1591

namespace System.Runtime.CompilerServices
{
    using System;

    /// <summary>
    /// Attribute that records the ref safety rules version of a module.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RefSafetyRulesAttribute"/> class.
        /// </summary>
        /// <param name="version">Version.</param>
        public RefSafetyRulesAttribute(int version)
        {
            this.Version = version;
        }
    }
}
#pragma warning restore CS1591
