/*
 * Priority of a status-indicator operation, rising from Low (0) to High (2).
 */
namespace NorvoFen.Main.BuildPublish.StatusIndicator
{
	public enum OperationPriority
	{
		Low,
		Normal,
		High,
	}
}
