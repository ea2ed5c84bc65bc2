namespace NorvoFen.Main.UI.Web
{
	/// <summary>
	/// Describes a method that checks if a password that has been entered that the system
	/// could retrieve is correct.
	/// </summary>
	/// <param name="userName">The name of the user.</param>
	public delegate bool CheckPasswordValidHandler(string userName);
}
