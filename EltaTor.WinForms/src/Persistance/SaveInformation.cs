namespace EltaTor.WinForms.Persistance
{
	/// <summary>
	/// Options for saving a form's state.
	/// </summary>
	public class SaveInformation
	{
		public string AdditionalPrefix { get; set; }
	}
}
