namespace NorvoFen.Main.UI.BuildPublish.StatusIndicator
{
	public enum OperationPriority
	{
		Low,
		Normal,
		High,
	}
}
