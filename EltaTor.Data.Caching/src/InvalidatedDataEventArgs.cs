namespace EltaTor.Data.Caching
{
	using System.Collections.Generic;

	/// <summary>
	/// Event argument for an invalidiating data event.
	/// </summary>
	public class InvalidatedDataEventArgs : System.EventArgs
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidatedDataEventArgs"/> class.
		/// </summary>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		public InvalidatedDataEventArgs(IList<string> relatedObjectNames)
		{
			RelatedObjectNames = relatedObjectNames;
        }

		/// <summary>
		/// Gets the name of the related object.
		/// </summary>
		/// <value>
		/// The name of the related object.
		/// </value>
		public IList<string> RelatedObjectNames { get; private set; }
	}
}
