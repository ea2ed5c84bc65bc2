namespace EltaTor.WinForms.Common
{
	/// <summary>
	/// A control whose edited value can be read and set without knowing its type.
	/// </summary>
	public interface IGetSetValue
	{
		object ControlValue { get; set; }
	}
}
