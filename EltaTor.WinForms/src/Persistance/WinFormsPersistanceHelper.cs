/*
 * Saves a form's bounds and window state as five values whose keys start with the optional extra
 * prefix and the form type's full name, and reads them back later. SaveState writes Left, Top,
 * Width, Height and WindowState. RestoreState reads the values through toInt and moves bounds that
 * lie mostly off-screen back onto a screen with correctBounds. It then sets Maximized again if
 * that was stored. When a value is missing or the size is not positive, RestoreState calls
 * ZoomForm instead, which sizes the form from percentages of its screen's working area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Tools.Storage;

namespace EltaTor.WinForms.Persistance
{
	/// <summary>
	/// Keeps a form's position, size and window state in a persistent storage
	/// (<see cref="PersistanceHelper.Storage"/> when none is given), under keys made from the
	/// form's type name.
	/// </summary>
	public static class WinFormsPersistanceHelper
	{
		public static void SaveState(Form form)
		{
			SaveState(PersistanceHelper.Storage, form, null);
		}

		public static void SaveState(Form form, SaveInformation information)
		{
			SaveState(PersistanceHelper.Storage, form, information);
		}

		public static void SaveState(this IPersistentPairStorage storage, Form form)
		{
			SaveState(storage, form, null);
		}

		public static void SaveState(this IPersistentPairStorage storage, Form form, SaveInformation information)
		{
			// Save and restore build keys the same way, so both must get the same AdditionalPrefix
			// to find each other's values.
			var prefix = makePrefix(form, information?.AdditionalPrefix);
			var state = form.WindowState;
			// Maximized and minimized forms keep the bounds they will return to.
			var bounds = state == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;

			storage.PersistValue(prefix + "Left", bounds.Left);
			storage.PersistValue(prefix + "Top", bounds.Top);
			storage.PersistValue(prefix + "Width", bounds.Width);
			storage.PersistValue(prefix + "Height", bounds.Height);
			// Minimized is stored as Normal, so a form never comes back minimized; Maximized is
			// stored and set again on restore.
			storage.PersistValue(prefix + "WindowState",
				(state == FormWindowState.Minimized ? FormWindowState.Normal : state).ToString());
		}

		public static RestoreResult RestoreState(Form form)
		{
			return RestoreState(PersistanceHelper.Storage, form, null);
		}

		public static RestoreResult RestoreState(Form form, RestoreInformation information)
		{
			return RestoreState(PersistanceHelper.Storage, form, information);
		}

		public static RestoreResult RestoreState(this IPersistentPairStorage storage, Form form)
		{
			return RestoreState(storage, form, null);
		}

		/// <summary>
		/// Applies the stored bounds and window state. When nothing is stored, the form is
		/// zoomed as the information suggests and the result says that it was not moved.
		/// </summary>
		public static RestoreResult RestoreState(this IPersistentPairStorage storage, Form form, RestoreInformation information)
		{
			var prefix = makePrefix(form, information?.AdditionalPrefix);
			var left = toInt(storage.RetrieveValue(prefix + "Left"));
			var top = toInt(storage.RetrieveValue(prefix + "Top"));
			var width = toInt(storage.RetrieveValue(prefix + "Width"));
			var height = toInt(storage.RetrieveValue(prefix + "Height"));

			// A missing value, or a zero or negative size, counts as nothing stored.
			if (left == null || top == null || width == null || height == null || width <= 0 || height <= 0)
			{
				if (information != null)
				{
					ZoomForm(form, information);
				}
				return RestoreResult.Empty;
			}

			var bounds = new Rectangle(left.Value, top.Value, width.Value, height.Value);
			if (information == null || information.AutoCorrectPositionAndSize)
			{
				bounds = correctBounds(bounds);
			}

			// Manual stops StartPosition from moving the form when it is shown; switching to
			// Normal first makes the bounds land on the normal window rather than the maximized
			// one.
			form.StartPosition = FormStartPosition.Manual;
			form.WindowState = FormWindowState.Normal;
			form.Bounds = bounds;

			FormWindowState state;
			// Enum.TryParse fails on null, so a missing or unreadable state leaves the form
			// Normal; only Maximized needs action.
			if (Enum.TryParse(storage.RetrieveValue(prefix + "WindowState") as string, out state) &&
				state == FormWindowState.Maximized)
			{
				form.WindowState = FormWindowState.Maximized;
			}

			return new RestoreResult(true);
		}

		/// <summary>
		/// Sizes the form to the suggested percentages of the working area of its screen.
		/// </summary>
		public static void ZoomForm(this Form form, RestoreInformation information)
		{
			var area = Screen.FromControl(form.Owner ?? (Control)form).WorkingArea;
			var percentH = information.SuggestZoomPercentHorizontal > 0 ? information.SuggestZoomPercentHorizontal : information.SuggestZoomPercent;
			var percentV = information.SuggestZoomPercentVertical > 0 ? information.SuggestZoomPercentVertical : information.SuggestZoomPercent;

			if (percentH > 0 || percentV > 0)
			{
				var current = form.Size;
				// Example: a 1920x1040 working area at 50 percent gives 960x520; a side with no
				// percentage keeps its current length.
				double width = percentH > 0 ? area.Width * percentH / 100.0 : current.Width;
				double height = percentV > 0 ? area.Height * percentV / 100.0 : current.Height;

				switch (information.ZoomOrientation)
				{
					case ZoomOrientation.Height:
						// An 800x600 form zoomed to height 520 becomes about 693 wide when the
						// ratio is kept, and stays 800 wide when it is not.
						width = information.RespectWindowRatio ? current.Width * height / current.Height : current.Width;
						break;
					case ZoomOrientation.Ratio:
						// For 800x600 and a 960x520 target the factors are 1.2 and about 0.867;
						// the smaller one wins, giving about 693x520.
						var factor = Math.Min(width / current.Width, height / current.Height);
						width = current.Width * factor;
						height = current.Height * factor;
						break;
					default:
						// With RespectWindowRatio, which defaults to true, Both gives the same
						// result as Ratio.
						if (information.RespectWindowRatio)
						{
							var f = Math.Min(width / current.Width, height / current.Height);
							width = current.Width * f;
							height = current.Height * f;
						}
						break;
				}

				if (information.MaxZoomPixelHorizontal > 0) width = Math.Min(width, information.MaxZoomPixelHorizontal);
				if (information.MaxZoomPixelVertical > 0) height = Math.Min(height, information.MaxZoomPixelVertical);

				// The casts truncate, and MinimumSize is applied last, so it wins over the pixel
				// limits above.
				form.Size = new Size(
					Math.Max((int)width, form.MinimumSize.Width),
					Math.Max((int)height, form.MinimumSize.Height));
			}

			if (information.SuggestState.HasValue)
			{
				form.WindowState = information.SuggestState.Value;
			}
		}

		private static string makePrefix(Form form, string additionalPrefix)
		{
			// Example: prefix "Alt" and type My.App.MainForm give keys such as
			// "AltMy.App.MainForm.Left".
			return (additionalPrefix ?? string.Empty) + form.GetType().FullName + ".";
		}

		private static int? toInt(object value)
		{
			switch (value)
			{
				case null:
					return null;
				case int i:
					return i;
				default:
					int result;
					// Strings are parsed with the invariant culture; anything that does not parse
					// becomes null, which RestoreState treats as nothing stored.
					return int.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), out result) ? result : null;
			}
		}

		/// <summary>
		/// Bounds that lie mostly off every screen are moved onto the nearest screen's working
		/// area and shrunk to fit it.
		/// </summary>
		private static Rectangle correctBounds(Rectangle bounds)
		{
			var area = Screen.FromRectangle(bounds).WorkingArea;
			var visible = Rectangle.Intersect(area, bounds);
			// Bounds are kept when at least 100 px of their width (or all of it, if narrower) and
			// 50 px of their height lie on the chosen screen's working area.
			if (visible.Width >= Math.Min(100, bounds.Width) && visible.Height >= Math.Min(50, bounds.Height))
			{
				return bounds;
			}

			var width = Math.Min(bounds.Width, area.Width);
			var height = Math.Min(bounds.Height, area.Height);
			// Example: an 800-wide form at left 3000 on a working area from 0 to 1920 moves to
			// left 1120, flush with the right edge.
			var left = Math.Max(area.Left, Math.Min(bounds.Left, area.Right - width));
			var top = Math.Max(area.Top, Math.Min(bounds.Top, area.Bottom - height));
			return new Rectangle(left, top, width, height);
		}
	}
}
