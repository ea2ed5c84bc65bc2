/*
 * Base form for paragraph and column edit dialogs whose size follows the article style. On load it
 * applies the style's percent zoom or pixel size and records the resulting minimum. It then
 * restores any persisted size, centers the form on its parent and runs the fill and UI-update
 * steps. On closing it persists the window size. The static helper saves and restores state only
 * when there is no style or the style lets the user resize. Style should be set before the form
 * loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.WinForms.Persistance;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;

namespace NorvoFen.Main.PageContent.ParagraphColumns
{
    internal static class ParagraphAndColumnDialogWindowSizePersistanceController
    {
        /// <summary>
        /// Fetched from MainHost.Instance on every access rather than cached.
        /// </summary>
        private static EltaTor.Tools.Storage.IPersistentPairStorage storage
        {
            get { return MainHost.Instance.ApplicationLifetimeStorage; }
        }

        /// <summary>
        /// Does nothing for a null form or when the style forbids resizing.
        /// </summary>
        public static void PersistWindowSize(this ParagraphAndColumEditFormBase form)
        {
            if (form != null && form.CanSaveRestoreWindowInformation)
                WinFormsPersistanceHelper.SaveState(ParagraphAndColumnDialogWindowSizePersistanceController.storage,
                                                    form);
        }

        public static void RestoreWindowSize(this ParagraphAndColumEditFormBase form)
        {
            if (form != null && form.CanSaveRestoreWindowInformation)
                WinFormsPersistanceHelper.RestoreState(ParagraphAndColumnDialogWindowSizePersistanceController.storage,
                                                       form);
        }

    }

    public class ParagraphAndColumEditFormBase : DevExpressXtraFormBase
    {
        /// <summary>
        /// Zero means "not recorded"; ApplyZoomAndResizeStuff fills these from the zoomed or pixel
        /// size.
        /// </summary>
        private int _minWidth, _minHeight;

        protected IArticleStyleLike Style { get; set; }

        protected Size InitialMinimumSize { get; set; }

        /// <summary>
        /// For a resizable style, each side is the recorded minimum or InitialMinimumSize, floored
        /// at 150. For example, with _minWidth 0 and an initial width of 100 the result is 150, and
        /// with _minWidth 600 it is 600. Otherwise the base value is used, or InitialMinimumSize
        /// when the base is empty.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                var style = this.Style;
                if (style != null && style.UserCanResizeDialog)
                {
                    var minimumWith = Math.Max(150, _minWidth != 0 ? _minWidth : InitialMinimumSize.Width);
                    var minimumHeight = Math.Max(150, _minHeight != 0 ? _minHeight : InitialMinimumSize.Height);
                    return new Size(minimumWith, minimumHeight);
                }
                var size = base.MinimumSize;
                if (size != Size.Empty)
                    return size;
                return InitialMinimumSize;
            }
            set
            {
                // In the resizable case the getter ignores the value set here.
                base.MinimumSize = value;
            }
        }

        /// <summary>
        /// True when there is no style.
        /// </summary>
        protected internal bool CanSaveRestoreWindowInformation
        {
            get
            {
                var style = this.Style;
                var result = style == null || style.UserCanResizeDialog;
                return result;
            }
        }

        /// <summary>
        /// Indicates whether window size is independend by other things
        /// </summary>
        private bool CanChangeDialogSizeByCode
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Sizing comes before CenterToParent so centering uses the final size; base.OnLoad runs
        /// last, so Load handlers see filled controls.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                SizeGripStyle = SizeGripStyle.Hide;
                ApplyZoomAndResizeStuff();
                this.CenterToParent();
                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI(null);
            }
            base.OnLoad(e);
        }

        private void ApplyZoomAndResizeStuff()
        {
            var style = this.Style;
            // Without a style, only the persisted size is restored.
            if (style != null && CanChangeDialogSizeByCode)
            {
                if(style.UseDialogWidth || style.UseDialogHeight)
                {
                    if (style.DialogWidthType == DialogSizeType.Percent || style.DialogHeightType == DialogSizeType.Percent)
                    {
                        // Only an axis set to percent gets a zoom value; the other axis gets 0 and
                        // is left unzoomed.
                        var restoreInformation = new RestoreInformation()
                            {
                                RespectWindowRatio = false,
                            SuggestZoomPercentHorizontal = style.UseDialogWidth && style.DialogWidthType == DialogSizeType.Percent ? style.DialogWidthValue : 0,
                            SuggestZoomPercentVertical = style.UseDialogHeight && style.DialogHeightType == DialogSizeType.Percent ? style.DialogHeightValue : 0,
                            };
                        WinFormsPersistanceHelper.ZoomForm(this, restoreInformation);
                        // The size reached by zooming becomes the minimum for that axis.
                        if (restoreInformation.SuggestZoomPercentHorizontal != 0)
                            this._minWidth = this.Width;
                        if (restoreInformation.SuggestZoomPercentVertical != 0)
                            this._minHeight = this.Height;
                    }
                    if (style.UseDialogWidth)
                    {
                        if(style.DialogWidthType == DialogSizeType.Pixel)
                        {
                            // The pixel width is applied only if it is smaller than the working
                            // area of the screen showing the form. For example, 1200 on a
                            // 1920-wide area is applied, while 2000 leaves the width and minimum
                            // unchanged.
                            if(style.DialogWidthValue < Screen.FromControl(this).WorkingArea.Width)
                            {
                                this.Width = style.DialogWidthValue;
                                this._minWidth = style.DialogWidthValue;

                                this.Width = style.DialogWidthValue; // second time!
                            }
                        }
                    }
                    if (style.UseDialogHeight)
                    {
                        if(style.DialogHeightType == DialogSizeType.Pixel)
                        {
                            // Same screen-bound check as for the width, using the working-area
                            // height.
                            if(style.DialogHeightValue < Screen.FromControl(this).WorkingArea.Height)
                            {
                                this.Height = style.DialogHeightValue;
                                this._minHeight = style.DialogHeightValue;

                                this.Height = style.DialogHeightValue; // second time!
                            }
                        }
                    }
                }
            }
            // Runs after the style sizing, so any restored state is applied on top of it.
            this.RestoreWindowSize();
        }

        public DialogResult DoShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        } // DoShowDialog()

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call raises FormClosing first, so the storage classes' reset handlers run
            // before the size is saved; the size is saved even if a handler set Cancel.
            base.OnFormClosing(e);
            this.PersistWindowSize();
        }

        /// <summary>
        /// Only ever switches to FixedDialog, for a non-resizable style; it never switches back and
        /// does nothing without a style.
        /// </summary>
        public void CheckApplyBorder()
        {
            IArticleStyleLike style = this.Style;
            if (style != null)
            {
                if (!style.UserCanResizeDialog)
                {
                    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                }
            }
        }

    } // class ParagraphAndColumEditFormBase
} // namespace NorvoFen.Main.PageContent.ParagraphColumns
