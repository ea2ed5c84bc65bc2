/*
 * Wraps one header entry with its list position, visual state and drag state, and compares
 * wrappers by Index alone, allowing null. Each instance gets its own GUID string in Unique at
 * construction.
 */
using System;
using System.Diagnostics;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;

[DebuggerDisplay("Layout index = {Index}")]
internal sealed class BackendHeaderItemWrapper
{
	public BackendHeaderItemWrapper()
	{
		Unique = Guid.NewGuid().ToString();
	}

	public string Unique { get; private set; }
	public BaseImageSelectionInfo UnderlyingInfo { get; set; }

	/// <summary>
	/// Der Index des Elements in der Liste.
	/// </summary>
	public int Index { get; set; }

	public object Tag { get; set; }

	public ItemState State { get; set; }

	/// <summary>
	/// Der Zustand des Zieh-Vorgangs.
	/// </summary>
	public DragState DragState { get; set; }
}

internal static class BackendInfoWrapperExtensions
{
	/// <summary>
	/// Two nulls give false and exactly one null gives true. Otherwise the result is true only when
	/// the Index values differ, so UnderlyingInfo, State and Tag are ignored.
	/// </summary>
	public static bool WasChanged(this BackendHeaderItemWrapper before, BackendHeaderItemWrapper after)
	{
		if (IsEmpty(before) && IsEmpty(after))
		{
			return false;
		}

		if (IsEmpty(before) || IsEmpty(after))
		{
			return true;
		}

		return before.Index != after.Index;
	}

	private static bool IsEmpty(this BackendHeaderItemWrapper one) =>
		one == null;

	/// <summary>
	/// Inverse of WasChanged for every input: two nulls count as equal, one null as unequal, and
	/// otherwise Index decides.
	/// </summary>
	public static bool IsEqualTo(this BackendHeaderItemWrapper one, BackendHeaderItemWrapper two)
	{
		if (IsEmpty(one) && IsEmpty(two))
		{
			return true;
		}

		if (IsEmpty(one) || IsEmpty(two))
		{
			return false;
		}

		return one.Index == two.Index;
	}
}
