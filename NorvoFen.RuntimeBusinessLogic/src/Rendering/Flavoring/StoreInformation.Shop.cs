namespace NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring
{
	using System;
	using System.Linq;

	public sealed partial class StoreInformation
	{
		/// <summary>The outputs the change counts for: the one output, or each output (once, under its first name) for all.</summary>
		public OutputFlavor[] OutputFlavorArray =>
			OutputFlavor != null
				? new[] { OutputFlavor.Value }
				: Enum.GetValues(typeof(OutputFlavor)).Cast<OutputFlavor>().Distinct().ToArray();
	}
}
