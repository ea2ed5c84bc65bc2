namespace NorvoFen.RuntimeBase.Annotations
{
	using System;

	/// <summary>
	/// Marks a member that is used without a reference in code (e.g. by data binding), so that it
	/// is not taken for unused.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public sealed class UsedImplicitlyAttribute : Attribute
	{
	}
}
