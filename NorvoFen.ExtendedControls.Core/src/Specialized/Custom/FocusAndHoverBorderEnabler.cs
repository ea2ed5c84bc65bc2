/*
 * Uses the BackColor of a host control as a border colour around its contents. The host gets a
 * 1-pixel padding, so its own colour shows as a thin frame. Call Attach once with the host, then
 * AttachEvent for each inner control; their focus and mouse events rerun a check that picks the
 * focused colour, the hover colour (cursor inside the host) or the thin border colour. An optional
 * 150 ms timer reruns the check for all attached controls and poll providers, and stops when the
 * host is disposed.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Custom
{
	public sealed class FocusAndHoverBorderEnabler
	{
		/// <summary>
		/// Only controls in this list are evaluated; checkChangeBorderColor returns at once for any
		/// other control.
		/// </summary>
		private readonly List<Control> _controls = new List<Control>();
		private readonly List<Control> _others = new List<Control>();
		private readonly List<IFocusAndHoverBorderPollProvider> _pollProviders = new List<IFocusAndHoverBorderPollProvider>();
		/// <summary>
		/// Created on the first call to enablePolling and shared by every later caller.
		/// </summary>
		private Timer _pollTimer;
		private Control _borderTo;
		/// <summary>
		/// Makes the VisibleChanged handler run its check only the first time the host's visibility
		/// changes.
		/// </summary>
		private bool _initialized;

		/// <summary>
		/// For debugging purposes.
		/// </summary>
		private object _previouslyAttachedInfo;

		/// <summary>
		/// Will set the back-color of 'borderTo' to be used as a border-color if one of the 'AttachEvent(...)'-controls is focused.
		/// </summary>
		/// <param name="borderTo"></param>
		/// <param name="wantEnablePolling"></param>
		/// <param name="wantAttachOthersInvers"></param>
		public void Attach(Control borderTo, bool wantEnablePolling = false, bool wantAttachOthersInvers = false)
		{
			// In the designer _borderTo stays null, so every later colour check returns without
			// doing anything.
			if(DesignModeHelper.IsDesignMode)
			{
				return;
			}

			if(_borderTo != null)
			{
				// A second call throws, and the exception data carries the first call's stack
				// trace and arguments as indented JSON.
				throw new Exception("Only call 'Attach' once.")
				{
					Data =
					{
						{ "Previously attached info", _previouslyAttachedInfo == null ? "(null)" : JsonConvert.SerializeObject(_previouslyAttachedInfo, Formatting.Indented) },
					},
				};
			}

			_borderTo = borderTo;
			// Children docked in the host are laid out 1 pixel in from each edge, leaving the
			// host's BackColor visible as the border.
			_borderTo.Padding = new Padding(1);
			// Falls back to Transparent when there is no current skin.
			var initialColor = ProducerSkinManager.Instance.CurrentSkin?.DialogElementAppearanceInfos.FormElementThinBorderColor ?? Color.Transparent;

			_borderTo.HandleCreated += (_, _) =>
			{
				checkChangeBorderColor(_borderTo);
			};

			_borderTo.BackColor = initialColor;
			(_borderTo as ISetBackColor)?.DoSetBackColor(initialColor);

			_borderTo.VisibleChanged += (_, _) =>
			{
				if(!_initialized)
				{
					_initialized = true;
					checkChangeBorderColor(_borderTo);
				}
			};

			// The host itself is attached, so its own focus and mouse events count and it passes
			// the membership test in the check.
			AttachEvent(borderTo);

			if(wantEnablePolling)
			{
				enablePolling();
			}

			if(wantAttachOthersInvers)
			{
				attachOthersInvers(borderTo);
			}

			// Stored only so that a second Attach can report where the first one came from.
			_previouslyAttachedInfo = buildPreviouslyAttachedInfo(borderTo, wantEnablePolling, wantAttachOthersInvers);
		}

		private static object buildPreviouslyAttachedInfo(Control borderTo, bool wantEnablePolling, bool wantAttachOthersInvers)
		{
			return new
			{
				StackTrace = Environment.StackTrace,
				BorderToType = borderTo?.GetType(),
				BorderToName = borderTo?.Name,
				WantEnablePolling = wantEnablePolling,
				WantAttachOthersInvers = wantAttachOthersInvers,
			};
		}

		/// <summary>
		/// No duplicate check: attaching the same control twice adds it twice and subscribes its
		/// handlers twice.
		/// </summary>
		public void AttachEvent(Control control, bool wantAttachOthersInvers = false)
		{
			_controls.Add(control);

			control.Enter += (_, _) =>
			{
				checkChangeBorderColor(control);
			};

			control.Leave += (_, _) =>
			{
				checkChangeBorderColor(control);
			};

			control.GotFocus += (_, _) =>
			{
				checkChangeBorderColor(control);
			};

			control.LostFocus += (_, _) =>
			{
				checkChangeBorderColor(control);
			};

			control.MouseMove += (_, _) =>
			{
				checkChangeBorderColor(control);
			};

			control.MouseLeave += (_, _) =>
			{
				checkChangeBorderColor(control);
			};

			// Sets the right colour at once, without waiting for the first event.
			checkChangeBorderColor(control);

			// Before Attach, _borderTo is null, so the inverse hooking is skipped silently.
			if(wantAttachOthersInvers && _borderTo != null)
			{
				attachOthersInvers(control);
			}

			cleanOthers();
		}

		/// <summary>
		/// Attaches every control thats not 'control' in '_borderTo' so they can detect it's parent wants border (and check if parent is focused if so).
		/// </summary>
		/// <param name="control"></param>
		private void attachOthersInvers(Control control)
		{
			var allControls = new List<Control>();

			// Walks the host's children, not the host itself, so the host is never included.
			foreach(var borderToControl in _borderTo.Controls)
			{
				getAllControls((Control)borderToControl, allControls);
			}

			foreach(var o in allControls)
			{
				if(o != control)
				{
					o.Enter += (_, _) =>
					{
						// Events from these other controls rerun the check for the passed control,
						// which is already in _controls.
						checkChangeBorderColor(control);
					};

					o.Leave += (_, _) =>
					{
						checkChangeBorderColor(control);
					};

					o.GotFocus += (_, _) =>
					{
						checkChangeBorderColor(control);
					};

					o.LostFocus += (_, _) =>
					{
						checkChangeBorderColor(control);
					};

					o.MouseMove += (_, _) =>
					{
						checkChangeBorderColor(control);
					};

					o.MouseLeave += (_, _) =>
					{
						checkChangeBorderColor(control);
					};
				}
			}
		}

		/// <summary>
		/// https://stackoverflow.com/a/11421981/95872
		/// </summary>
		/// <param name="control"></param>
		/// <param name="all"></param>
		private static void getAllControls(Control control, List<Control> all)
		{
			// Only tab-stop controls are collected, but the walk still descends into the children
			// of controls that are not tab stops.
			if (control.TabStop)
			{
				all.Add(control);
			}

			foreach(var childControlGeneric in control.Controls)
			{
				var childControl = (Control)childControlGeneric;
				getAllControls(childControl, all);
			}
		}

		private void cleanOthers()
		{
			// ToList takes a snapshot of the matches, so removing them does not change the
			// sequence being looped over.
			foreach(var control in _controls.Where(control => _others.Contains(control)).ToList())
			{
				_others.Remove(control);
			}
		}

		/// <summary>
		/// Useful for <see cref="DevExpress.XtraEditors.StarRatingControl"/> which does not have '.CheckedChanged' (because Radio Buttons).
		/// </summary>
		/// <param name="control"></param>
		public void AttachEvent(IFocusAndHoverBorderPollProvider control)
		{
			// The control is attached first, so it is in _controls before polling starts; the
			// check requires that membership.
			AttachEvent(control.Control);

			_pollProviders.Add(control);
			enablePolling();
		}

		private void enablePolling()
		{
			if(_pollTimer == null)
			{
				_pollTimer = new Timer
				{
					Interval = 150,
				};

				_pollTimer.Tick += (_, _) =>
				{
					// Stops and releases the timer after the host is disposed, so no check touches
					// a disposed host.
					if(_borderTo != null && _borderTo.IsDisposed)
					{
						_pollTimer.Stop();
						_pollTimer.Dispose();
						_pollTimer = null;
						return;
					}

					foreach(var control in _controls)
					{
						checkChangeBorderColor(control);
					}

					foreach(var control in _pollProviders)
					{
						checkChangeBorderColor(control);
					}
				};

				_pollTimer.Enabled = true;
			}
		}

		public void AttachEvent(DevExpress.XtraEditors.TextEdit control)
		{
			AttachEvent((Control)control);
			// Also attaches the editor's inner MaskBox, so focus and mouse events on that inner
			// box count as well.
			AttachEvent(control.MaskBox);
		}

		private void checkChangeBorderColor(Control control)
		{
			if(_borderTo == null || control.IsDisposed || !_controls.Contains(control))
			{
				return;
			}

			Color wantColor;

			// Focus wins over hover, and hover wins over the plain border colour.
			if(control.Focused || control.ContainsFocus || _borderTo.Focused || _borderTo.ContainsFocus)
			{
				wantColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxFocusedBorderColor;
			}
			else if(_borderTo.ClientRectangle.IntersectsWith(new Rectangle(_borderTo.PointToClient(Cursor.Position), new Size(1, 1))))
			{
				wantColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxHoverBorderColor;
			}
			else
			{
				wantColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor;
			}

			_borderTo.BackColor = wantColor;
			(_borderTo as ISetBackColor)?.DoSetBackColor(wantColor);
		}

		private void checkChangeBorderColor(IFocusAndHoverBorderPollProvider control)
		{
			if(_borderTo == null || control.Control.IsDisposed || !_controls.Contains(control.Control))
			{
				return;
			}

			Color wantColor;

			// HasFocus lets the provider report focus that the control's own Focused and
			// ContainsFocus do not show.
			if(control.HasFocus || control.Control.Focused || control.Control.ContainsFocus || _borderTo.Focused || _borderTo.ContainsFocus)
			{
				wantColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxFocusedBorderColor;
			}
			else if(_borderTo.ClientRectangle.IntersectsWith(new Rectangle(_borderTo.PointToClient(Cursor.Position), new Size(1, 1))))
			{
				wantColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxHoverBorderColor;
			}
			else
			{
				wantColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor;
			}

			_borderTo.BackColor = wantColor;
			(_borderTo as ISetBackColor)?.DoSetBackColor(wantColor);
		}
	}
}
