namespace NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring
{
	/// <summary>
	/// For which outputs a stored change counts: <see cref="All"/> (every output) or one
	/// <see cref="OutputFlavor"/>.
	/// </summary>
	public sealed partial class StoreInformation
	{
		private StoreInformation()
		{
		}

		public StoreInformation(OutputFlavor outputFlavor)
		{
			OutputFlavor = outputFlavor;
		}

		/// <summary>A change that counts for every output.</summary>
		public static StoreInformation All => new StoreInformation();

		/// <summary>The one output the change counts for; null for all.</summary>
		public OutputFlavor? OutputFlavor { get; private set; }

		public StoreInformation Clone()
		{
			return (StoreInformation) MemberwiseClone();
		}

		/// <summary>A copy that counts for the given output (for all when null).</summary>
		public StoreInformation CloneAsOutputFlavor(OutputFlavor? outputFlavor)
		{
			var clone = Clone();
			clone.OutputFlavor = outputFlavor;
			return clone;
		}
	}
}
