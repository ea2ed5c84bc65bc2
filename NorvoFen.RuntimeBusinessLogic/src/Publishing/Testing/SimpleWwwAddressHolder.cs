namespace NorvoFen.RuntimeBusinessLogic.Publishing.Testing
{
	/// <summary>A web address kept in a field.</summary>
	public sealed class SimpleWwwAddressHolder : IWwwAddressHolder
	{
		public SimpleWwwAddressHolder(string wwwAddress)
		{
			WwwAddress = wwwAddress;
		}

		public string WwwAddress { get; set; }
	}
}
