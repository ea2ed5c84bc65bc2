/*
 * Base dialog for editing a web page item. On load outside design mode it applies the style's
 * caption and size, restores the saved window size, centres on the parent, and then fills the
 * lists, fills the controls and updates the UI, in that order. Closing saves the window size. OK
 * copies the control values into PageItem, runs the form and item validation, raises OKClick and
 * sets the result to OK. A ValidationException resets the result to None and is rethrown. Style is
 * null here, which turns off all style-driven sizing until a subclass overrides it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

using EltaTor.Common;
using EltaTor.WinForms.Persistance;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using SolsaRel.Skinning.CustomForm;

namespace NorvoFen.Main.PageItems.Helper
{
	public class PageItemEditFormBase : DevExpressXtraFormBase
	{
		#region Properties
		#region PageItem
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebPageItem PageItem
		{
			get;
			set;
		}
		#endregion // PageItem

		#region AreaInfo
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected WebPageAreaInfo AreaInfo
		{
			get
			{
				// Null when there is no item or no area name; the lookup chain below runs only
				// when both are present.
				if (PageItem == null || String.IsNullOrEmpty(PageItem.AreaName))
				{
					return null;
				}
				WebPageAreaInfoCollection aics = PageItem.WebProject.SettingsTemplateLink.PrimaryTemplateProject.GetAreaInfos(PageItem.Page);
				WebPageAreaInfo ai;
				// An area name missing from the template's collection yields null rather than an
				// exception.
				if (!aics.AreaInfos.TryGetValue(PageItem.AreaName, out ai))
				{
					return null;
				}
				return ai;
			}
		}
		#endregion // AreaInfo

		#region Style
		[CanBeNull]
		protected virtual WebStyleBase Style
		{
			get
			{
				return null;
			}
		}
		#endregion // Style

		#region CanSaveRestoreWindowInformation
		protected internal virtual bool CanSaveRestoreWindowInformation
		{
			get
			{
				WebStyleBase ws = this.Style;
				// No style counts as resizable, so window size is saved and restored unless a
				// style forbids resizing.
				return ws == null || ws.UserCanResizeDialog;
			}
		}
		#endregion // CanSaveRestoreWindowInformation

		#region CanChangeDialogSizeByCode
		protected internal virtual bool CanChangeDialogSizeByCode
		{
			get
			{
				return true;
			}
		}
		#endregion // CanChangeDialogSizeByCode

		#region WantZoom
		protected virtual bool WantZoom
		{
			get
			{
				// Reads the app setting, passing true as the fallback value.
				return ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["pageItemEditForm.wantZoom"], true);
			}
		}
		#endregion // WantZoom

		#region MinimumSize
		/// <summary>
		/// Filled by ApplyZoomAndResizeStuff from the style's dialog size; MinimumSize uses them
		/// only when the style allows resizing.
		/// </summary>
		private int _minWidth = 0;
		private int _minHeight = 0;
		public override Size MinimumSize
		{
			get
			{
				WebStyleBase ws = this.Style;
				if (ws != null && ws.UserCanResizeDialog)
				{
					// Each side has a floor of 350. For example, a 600-pixel style width and no
					// height gives 600 x 350. A percent width of 80 stores 80 in _minWidth, so the
					// floor of 350 applies.
					return new Size(Math.Max(350, _minWidth), Math.Max(350, _minHeight));
				}
				return base.MinimumSize;
			}
			set
			{
				base.MinimumSize = value;
			}
		}
		#endregion
		#endregion // Properties

		#region Methods
		#region OnHandleCreated
		protected override void OnHandleCreated(EventArgs e)
		{
			Trace.TraceInformation("Handle created.");
			base.OnHandleCreated(e);
		}
		#endregion

		#region ApplyZoomAndResizeStuff
		protected override void OnLoad(EventArgs e)
		{
			// Skipped in the designer so style lookups and data filling do not run there.
			if (!DesignMode)
			{
				this.SizeGripStyle = SizeGripStyle.Hide;

				ApplyZoomAndResizeStuff();

				this.CenterToParent();

				this.InitiallyFillLists();
				this.FillItemToControls();
				PerformUpdateUI(null);
			}
			// Called last so Load handlers see sized, filled controls.
			base.OnLoad(e);
		}

		protected virtual void ApplyZoomAndResizeStuff()
		{
			WebStyleBase ws = this.Style;
			if (ws != null)
			{
				#region Dialog caption
				if (!String.IsNullOrEmpty(ws.AlternativeDialogCaption))
				{
					this.Text = ws.AlternativeDialogCaption.Trim();
				}
				#endregion // Dialog caption

				#region size
				if (this.CanChangeDialogSizeByCode)
				{
					if (ws.UseDialogWidth || ws.UseDialogHeight)
					{
						// Percent sizes go through ZoomForm, and a side not given in percent is
						// suggested as 0. For example, width 80 percent and height 500 pixels give
						// horizontal 80 and vertical 0, and the pixel branch below then sets the
						// height to 500.
						if (ws.DialogWidthType == WebStyleBase.DialogSizeType.Percent || ws.DialogHeightType == WebStyleBase.DialogSizeType.Percent)
						{
							var ri = new RestoreInformation()
							{
								RespectWindowRatio = false,
								SuggestZoomPercentHorizontal = ws.UseDialogWidth && ws.DialogWidthType == WebStyleBase.DialogSizeType.Percent ? ws.DialogWidthValue : 0,
								SuggestZoomPercentVertical = ws.UseDialogHeight && ws.DialogHeightType == WebStyleBase.DialogSizeType.Percent ? ws.DialogHeightValue : 0,
							};
							_minWidth = ri.SuggestZoomPercentHorizontal;
							_minHeight = ri.SuggestZoomPercentVertical;

							WinFormsPersistanceHelper.ZoomForm(this, ri);
						}
						if (ws.UseDialogWidth && ws.DialogWidthType == WebStyleBase.DialogSizeType.Pixels)
						{
							// A pixel size is applied only if it is strictly smaller than the
							// working area of the form's current screen. Otherwise the width and
							// the recorded minimum stay unchanged.
							if (ws.DialogWidthValue < Screen.FromControl(this).WorkingArea.Width)
							{
								this.Width = ws.DialogWidthValue;
								_minWidth = ws.DialogWidthValue;
							}
						}
						if (ws.UseDialogHeight && ws.DialogHeightType == WebStyleBase.DialogSizeType.Pixels)
						{
							if (ws.DialogHeightValue < Screen.FromControl(this).WorkingArea.Height)
							{
								this.Height = ws.DialogHeightValue;
								_minHeight = ws.DialogHeightValue;
							}
						}
					}
				}
				#endregion // size
			}

			// Runs after any style sizing and whether or not there is a style.
			PageItemDialogWindowSizePersistanceController.RestoreWindowSize(this);
		}
		#endregion

		#region OnFormClosing
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// Called after the base raises FormClosing, whether or not a handler cancelled the
			// close.
			PageItemDialogWindowSizePersistanceController.PersistWindowSize(this);
		}
		#endregion

		#region DecideAndStore
		public virtual void DecideAndStore(WebPageItem pageItem)
		{
			pageItem.Store();
		}
		#endregion // DecideAndStore

		#region OKClick
		public event EventHandler OKClick;
		#endregion

		#region buttonOK_Click
		protected virtual void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.FillControlsToItem();
				this.DoValidate();
				// Form-level checks run first, then the item's own validation, both after the
				// control values have been copied into the item.
				this.PageItem.Validate();

				EventHandler eh = OKClick;
				if (eh != null)
				{
					eh(sender, e);
				}

				// Set only when both validations and all OKClick handlers completed without
				// throwing.
				this.DialogResult = DialogResult.OK;
			}
			catch (ValidationException)
			{
				// None keeps the modal dialog open. Exceptions other than ValidationException pass
				// through without resetting the result.
				this.DialogResult = DialogResult.None;
				throw;
			}
		}
		#endregion

		#region DoValidate
		/// <summary>
		/// Empty hook; a subclass blocks OK by throwing ValidationException here.
		/// </summary>
		protected virtual void DoValidate()
		{
		}
		#endregion // DoValidate
		#endregion // Methods
	}
}
