/*
 * Returns whether the password for a user name is valid, given state passed in by the caller.
 */
namespace NorvoFen.Main.Project.Accounting
{
	public delegate bool CheckPasswordValidHandler(string userName, object userState);
}
