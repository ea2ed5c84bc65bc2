namespace NorvoFen.Main.UI.Project.Accounting
{
	public delegate bool CheckPasswordValidHandler(string userName, object userState);
}
