using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;
using System.Runtime.CompilerServices;

/// <summary>
/// Das Ergebnis eines Tests, welches Element getroffen wurde.
/// </summary>
internal class HitTestResult
{
	/// <summary>
	/// Ein leeres Ergebnis
	/// </summary>
	public static readonly HitTestResult Empty = new();

	#region Layout
	/// <summary>
	/// Das getroffene Element, sofern vorhanden.
	/// </summary>
	public BackendHeaderItemWrapper Layout { get; set; }

	/// <summary>
	/// Gibt an, ob direkt auf den Plusbutten geklickt wurde.
	/// </summary>
	public bool OverPlus { get; set; }
	#endregion Layout
}

internal static class HitTestResultExtensions
{
	#region Layout
	/// <summary>
	/// Gibt an, ob irgendeine Layoutkomponente getroffen wurde.
	/// </summary>
	public static bool IsOnLayout(this HitTestResult one)
	{
		return one?.Layout != null;
	}
	#endregion Layout

	/// <summary>
	/// Gibt an, ob irgendein Element getroffen wurde.
	/// </summary>
	public static bool IsOnAny(this HitTestResult one)
	{
		return one?.Layout != null;
	}
}
