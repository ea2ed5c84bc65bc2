namespace NorvoFen.RuntimeBase.Sys
{
	/// <summary>
	/// A value held by reference, so that a lambda or a called method can set it for the caller.
	/// </summary>
	public sealed class Ref<T>
	{
		public Ref()
		{
		}

		public Ref(T value)
		{
			Value = value;
		}

		public T Value { get; set; }
	}
}
