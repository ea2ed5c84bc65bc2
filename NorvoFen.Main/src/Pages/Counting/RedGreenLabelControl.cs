/*
 * Shows a none, red or green dot chosen by the caller through SetState, with an optional tooltip
 * to its right. SetState moves the Enter, Leave and form Closed handlers from the previously
 * attached editor to the new one. The hint then shows while that editor has focus. It is hidden
 * when the editor loses focus, when its form closes or when this control's handle is destroyed.
 * The tooltip controller is built only outside design mode, and only there does the constructor
 * call SetState once to start in None with no editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;

namespace NorvoFen.Main.Pages.Counting {
	public class RedGreenLabelControl : PictureBox {
		#region Constants and Fields

		private RedGreenState _state;
		private readonly MyToolTipController _toolTipController;
		private MyButtonEdit _attachedControl;
		private string _toolTipText;

		#endregion

		#region Constructors and Destructors

		public RedGreenLabelControl() {
			if (!DesignModeHelper.IsDesignMode) {
				// The hint has no auto-pop and no delays, so it appears at once and stays until
				// one of the hide calls removes it.
				_toolTipController = new MyToolTipController {
					                                             Rounded = true,
					                                             RoundRadius = 3,
					                                             ShowBeak = true,
					                                             ToolTipLocation = ToolTipLocation.RightCenter,
					                                             AutoPopDelay = Int32.MaxValue,
					                                             ReshowDelay = 0,
					                                             InitialDelay = 0,
				                                             };
			}
			doInitializeComponent();
			BackColor = Color.Transparent;
			SizeMode = PictureBoxSizeMode.CenterImage;
			if (!DesignModeHelper.IsDesignMode) {
				TabStop = false;
			}
		}

		#endregion

		#region Enums

		public enum RedGreenState {
			None,
			Red,
			Green,
		}

		#endregion
		#region Public Methods and Operators

		/// <summary>
		/// Detaching before reassigning keeps handlers from piling up on repeated calls. Any
		/// current hint is hidden first. Non-empty text is shown right away only if the editor
		/// already has focus; otherwise the Enter handler shows it later. A null editor simply
		/// leaves nothing attached.
		/// </summary>
		public void SetState(MyButtonEdit attachedControl, RedGreenState value, string tooltipText = null) {
			checkDetachEvents();
			_attachedControl = attachedControl;
			checkAttachEvents();
			_state = value;
			_toolTipText = tooltipText;
			setImage(value);
			_toolTipController.HideHint();
			if (!String.IsNullOrEmpty(_toolTipText)) {
				if (isFocused(attachedControl)) {
					doShowToolTip();
				}
			}
		}

		/// <summary>
		/// Focus may sit on the inner MaskBox rather than on the editor itself, so both are
		/// checked. A null editor, or one whose handle is not yet created, counts as not focused.
		/// </summary>
		private static bool isFocused(TextEdit attachedControl) {
			var focused = attachedControl != null;
			focused = focused && attachedControl.IsHandleCreated;
			focused = focused && (attachedControl.Focused || attachedControl.MaskBox.Focused || attachedControl.ContainsFocus || attachedControl.MaskBox.ContainsFocus);
			return focused;
		}

		private void checkAttachEvents() {
			if (_attachedControl != null) {
				_attachedControl.Enter += _attachedControl_Enter;
				_attachedControl.Leave += _attachedControl_Leave;
				// The form is looked up at attach time, so the Closed handler is hooked only when
				// the editor is already on a form.
				var f = _attachedControl.FindForm();
				if (f != null)
					f.Closed += RedGreenLabelControl_Closed;
			}
		}

		private void checkDetachEvents() {
			if (_attachedControl != null) {
				_attachedControl.Enter -= _attachedControl_Enter;
				_attachedControl.Leave -= _attachedControl_Leave;
				var f = _attachedControl.FindForm();
				if (f != null)
					f.Closed -= RedGreenLabelControl_Closed;
			}
		}

		private void RedGreenLabelControl_Closed(object sender, EventArgs e) {
			_toolTipController.HideHint();
		}

		private void _attachedControl_Leave(object sender, EventArgs e) {
			_toolTipController.HideHint();
		}

		private void _attachedControl_Enter(object sender, EventArgs e) {
			if (!String.IsNullOrEmpty(_toolTipText)) {
				doShowToolTip();
			}
		}

		/// <summary>
		/// The null check covers design mode, where no tooltip controller is created.
		/// </summary>
		protected override void DestroyHandle() {
			_toolTipController?.HideHint();
			base.DestroyHandle();
		}

		private void doShowToolTip() {
			_toolTipController.ShowHint(_toolTipText, this, ToolTipLocation.RightCenter);
		}

		/// <summary>
		/// Returns the last value passed to SetState.
		/// </summary>
		public RedGreenState GetState() {
			return _state;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Values outside the three defined states throw ArgumentOutOfRangeException.
		/// </summary>
		private void setImage(RedGreenState state) {
			Image = state switch {
				RedGreenState.None => ColorGradientImagesController.GetImageNone(),
				RedGreenState.Red => ColorGradientImagesController.GetImageRed(),
				RedGreenState.Green => ColorGradientImagesController.GetImageGreen(),
				_ => throw new ArgumentOutOfRangeException(nameof(state))
			};
		}

		private void doInitializeComponent() {
			if (!DesignModeHelper.IsDesignMode) {
				SetState(null, RedGreenState.None);
			}
		}

		#endregion
	}
}
