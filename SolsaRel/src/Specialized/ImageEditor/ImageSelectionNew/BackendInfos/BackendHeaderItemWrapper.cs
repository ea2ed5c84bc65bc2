using System;
using System.Diagnostics;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Configuration;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos
{
	/// <summary>
	/// Wrapper oder Info-Einheit für jedes Element, das zur Liste gehört.
	/// </summary>
	[DebuggerDisplay("Layout index = {Index}")]
	internal sealed class BackendHeaderItemWrapper
	{
		public BackendHeaderItemWrapper()
		{
			Unique = Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Beinhaltet meinen Unique-Identifikator, damit wir immer wieder genau sagen können, um welches layout es sich da handelt!
		/// Wird in meinem DnD-Manager benötigt.
		/// </summary>
		public string Unique { get; private set; }

		/// <summary>
		/// Die letztendlich zugrundeliegende Info :)
		/// </summary>
		public BaseImageSelectionInfo UnderlyingInfo { get; set; }
		public int Index { get; set; }

		/// <summary>
		/// Nur zur Sicherheit einige Zusatzinformationen in Abhängigkeit von meinen Controls, um sie auch mit mir 'mitzuschleppen'
		/// </summary>
		public object Tag { get; set; }

		/// <summary>
		/// Meine gesamten Zustände als Flags :)
		/// </summary>
		public ItemState State { get; set; }

		public DragState DragState { get; set; }
	}


	/// <summary>
	/// Einige Extensions für BackendInfoWrapper
	/// </summary>
	internal static class BackendInfoWrapperExtensions
	{
		/// <summary>
		/// Gibt true zurück, wenn sich die anzuzeigenden relevanten Daten von beiden verändert haben :)
		/// </summary>
		public static bool WasChanged(this BackendHeaderItemWrapper before, BackendHeaderItemWrapper after)
		{
			if (before.IsEmpty() && after.IsEmpty())
			{
				return false;
			}

			if (before.IsEmpty() || after.IsEmpty())
			{
				return true;
			}

			return before.Index != after.Index;
		}

		private static bool IsEmpty(this BackendHeaderItemWrapper one)
		{
			return one == null;
		}

		public static bool IsEqualTo(this BackendHeaderItemWrapper one, BackendHeaderItemWrapper two)
		{
			if (one.IsEmpty() && two.IsEmpty())
			{
				return true;
			}

			if (one.IsEmpty() || two.IsEmpty())
			{
				return false;
			}

			return one.Index == two.Index;
		}

	}
}
