/*
 * Provides a compact color field whose edit box shows the current color and whose popup holds the
 * picker. The value lives in the popup content control; this control only forwards ControlValue,
 * the owner and the layout item to it. Each edit inside the popup refreshes the preview and raises
 * a live change. Closing the popup records the color with the owner and raises the committed
 * change. A value set from outside refreshes, records and marks the owner unmodified. Every UI
 * update compares the value with the reset value to decide whether the Delete button is shown.
 */
namespace NorvoFen.Main.ColorSelection
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
    using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
    using NorvoFen.Main.AppHost;
    using RuntimeBusinessLogic.Layouts.Configuration;
    using ExtendedControls.Core;
    using ExtendedControls.Core.SkinningConfiguration;
    using ZetaLongPaths;
    using ZetaColorTools;
    using Color = System.Drawing.Color;
    using Size = System.Drawing.Size;
    using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
    using System.Linq;

    using EltaTor.WinForms.Common;

    using IGetSetValue = EltaTor.WinForms.Common.IGetSetValue;

    /// <summary>
    /// Drop-down color field for a layout item: the edit box shows the color over a checkerboard,
    /// the popup holds the picker, and an optional Delete button resets the value.
    /// </summary>
    public class ColorSelectWithPopupUserControl : ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, EltaTor.WinForms.Common.IGetSetValue, ISimpleEditControl
    {
        private LayoutConfigurationItem _item;

        /// <summary>
        /// Null until SetOwner is called. Every use goes through ?., so until then colors are not
        /// recorded and nothing is marked modified.
        /// </summary>
        private ISimpleEditControlOwner _owner;

        /// <summary>
        /// Written only by SetAllowReset. DoUpdateUI shows the reset button only when both of these
        /// fields allow it.
        /// </summary>
        private object _resetValue;
        private bool _allowReset = false;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private ColorSelectWithPopupUserControlContentControl simpleColorEditDropDownContentControl1;
        private System.ComponentModel.IContainer components = null;

        public ColorSelectWithPopupUserControl()
        {
            // Must run first, because the edit, popup and content control fields are created here.
            InitializeComponent();

            // Fixed top-left anchoring keeps the edit box from stretching until ForbidResize
            // decides otherwise.
            popupContainerEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Shrinks the control from the designer's 475 by 380 to the edit box size, 103 by 30
            // with the designer values, so the popup container is not laid out inline.
            this.Width = popupContainerEdit1.Width;
            this.Height = popupContainerEdit1.Height;
            // In design mode no handlers are wired and the Delete button keeps its designer
            // visibility.
            if (!NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode)
            {
                this.ForbidResize = true;

                // Lets the edit shrink to half its width at most. With a width of 103, integer
                // division gives 51 by 30.
                popupContainerEdit1.MinimumSize = new Size(popupContainerEdit1.Width / 2, popupContainerEdit1.Height);

                // The reset button starts hidden; only SetAllowReset and DoUpdateUI make it
                // visible.
                popupContainerEdit1
                    .Properties
                    .Buttons
                    .First(b => b.Kind == ButtonPredefines.Delete)
                    .Visible = false;

                // Popup edits count only as live changes here; the commit happens in
                // popupContainerEdit1_Closed.
                this.simpleColorEditDropDownContentControl1.EditControlValueChanged += this.simpleColorEditDropDownContentControl1_EditControlValueChanged;
                this.simpleColorEditDropDownContentControl1.OKClicked += (sender, args) =>
                {
                    // Closing the popup raises Closed, so OK commits through the same path as any
                    // other close.
                    this.popupContainerEdit1.ClosePopup();
                };
            }
        }

        public Color NullColor
        {
            get
            {
                return this.simpleColorEditDropDownContentControl1.NullColor;
            }

            set
            {
                this.simpleColorEditDropDownContentControl1.NullColor = value;
            }
        }

        /// <summary>
        /// Resizing is expressed purely through the edit box anchor: adding Right lets it stretch
        /// with the control.
        /// </summary>
        public bool ForbidResize
        {
            get
            {
                // Any anchor other than exactly Top, Left and Right counts as forbidden. For
                // example, Top, Left and Bottom reads as true.
                return this.popupContainerEdit1.Anchor != (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            }

            set
            {
                this.popupContainerEdit1.Anchor = value ? AnchorStyles.Top | AnchorStyles.Left : (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            }
        }

        public object ControlValue
        {
            get
            {
                // No value is stored in this control; it always reads the content control's value.
                return ((IGetSetValue)this.simpleColorEditDropDownContentControl1).ControlValue;
            }

            // Setting the value from outside refreshes the preview, records the color as used and
            // marks the owner modified with false, then re-evaluates the reset button.
            set
            {
                ((IGetSetValue)this.simpleColorEditDropDownContentControl1).ControlValue = value;
                this.updateEditColor();
                this.addColor();

                this._owner?.ModificationController.MarkAsModified(false);
                this.PerformUpdateUI(null);
            }
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Skipped while the host is exiting, since updating would reach the skin and the owner
            // during shutdown.
            if (NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
            {
                return;
            }

            if (this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // The Delete button's visibility doubles as the stored "reset enabled" state.
                bool currentlyEnabled = this.popupContainerEdit1.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible;
                // Compares against this control's IGetSetValue view, which is the content
                // control's value.
                bool shouldBeEnabled = this._allowReset && canReset(this._resetValue, ((IGetSetValue)this).ControlValue);

                // Touches the button only when its visibility actually changes, so repeated UI
                // updates cause no repaint.
                if (currentlyEnabled != shouldBeEnabled)
                {
                    // CancelUpdate ends the batch without a full property change notification; the
                    // explicit Refresh repaints the button row instead.
                    this.popupContainerEdit1.Properties.BeginUpdate();
                    this.popupContainerEdit1.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible = shouldBeEnabled;
                    this.popupContainerEdit1.Properties.CancelUpdate();
                    this.popupContainerEdit1.Refresh();
                }
            }
        }

        /// <summary>
        /// True when the current value differs from the reset value. Null, empty and "empty" count
        /// as the same; two "transparent" values match case-insensitively; values of different
        /// runtime types always count as different, even if their text matches.
        /// </summary>
        private static bool canReset(object v1, object v2)
        {
            // "empty" is matched case-insensitively, so "Empty" and "EMPTY" count as empty too.
            bool v1isEmpty = v1 == null || string.IsNullOrEmpty(v1.ToString()) || v1.ToString().EqualsNoCase("empty");
            bool v2isEmpty = v2 == null || string.IsNullOrEmpty(v2.ToString()) || v2.ToString().EqualsNoCase("empty");

            // Only non-empty values are tested, so ToString is never called on null here.
            bool v1isTransparent = !v1isEmpty && v1.ToString().EqualsNoCase("transparent");
            bool v2isTransparent = !v2isEmpty && v2.ToString().EqualsNoCase("transparent");

            // For example, a null reset value and an empty string value give false, and the button
            // stays hidden.
            if (v1isEmpty && v2isEmpty)
            {
                return false;
            }

            // For example, "Transparent" against "transparent" gives false.
            if (v1isTransparent && v2isTransparent)
            {
                return false;
            }

            // This also covers null against a value. A null reset value with "#ff0000" gives
            // different types, so the result is true.
            if (v1?.GetType() != v2?.GetType())
            {
                return true;
            }
            else
            {
                // Same type, compared as text ignoring case. "#FF0000" against "#ff0000" gives
                // false.
                return !v1.ToString().EqualsNoCase(v2.ToString());
            }
        }

        /// <summary>
        /// The factory is passed on unevaluated; the content control decides when to call it.
        /// </summary>
        public void SetColorScheme(Func<IColorScheme> colorScheme)
        {
            this.simpleColorEditDropDownContentControl1.SetColorScheme(
                colorScheme);
        }


        public void SetAdditionalButtonText(string value, Color clickColor)
        {
            this.simpleColorEditDropDownContentControl1.SetAdditionalButtonText(value, clickColor);
        }

        /// <summary>
        /// Raised only when the popup closes. The ControlValue setter raises neither this event nor
        /// the live one.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        /// <summary>
        /// The args carry no value; subscribers read ControlValue themselves.
        /// </summary>
        private void notifyEditControlLiveValueChanged()
        {
            this.EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        private void notifyEditControlValueChanged()
        {
            this.EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        /// <summary>
        /// The content control receives the same owner, so both can reach the owner's used colors.
        /// </summary>
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            this._owner = owner;

            ((ISimpleEditControl)this.simpleColorEditDropDownContentControl1).SetOwner(owner);
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            this._item = item;

            ((ISimpleEditControl)this.simpleColorEditDropDownContentControl1).SetItem(item);
        }

        /// <summary>
        /// Popup edits are live changes only; the committed change is raised when the popup closes.
        /// </summary>
        private void simpleColorEditDropDownContentControl1_EditControlValueChanged(object sender, EventArgs e)
        {
            // The preview is updated before the live notification, so subscribers see the edit box
            // already showing the new color.
            this.updateEditColor();
            this.notifyEditControlLiveValueChanged();
            // Re-evaluates the Delete button against the new value.
            this.PerformUpdateUI(null);
        }

        private void updateEditColor()
        {
            // A null value becomes an empty string, and an unparsable one falls back to
            // Color.Empty.
            object value = ((IGetSetValue)this).ControlValue ?? string.Empty;

            // The converter returns a nullable color; null means the text did not parse.
            var colorValue = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(value.ToString()) ?? Color.Empty;

            // Reassigned on each call from the current skin, so a skin change shows up at the next
            // refresh.
            this.popupContainerEdit1.BackgroundImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LogoImageDrawingResourcesHolder.Checkerboard;
            // Empty and transparent colors show only the checkerboard; the text is cleared so only
            // the color is visible.
            this.popupContainerEdit1.BackColor = colorValue == Color.Empty || colorValue == Color.Transparent ? Color.Transparent : colorValue;
            this.popupContainerEdit1.Text = string.Empty;
        }

        private void popupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reloads the swatches just before opening so colors added by other editors appear.
            this.simpleColorEditDropDownContentControl1.UpdateUsedColors();
        }

        /// <summary>
        /// Closing the popup by any route commits: the color is recorded and a value change is
        /// raised.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            // The color is recorded before the change is raised, so handlers already see it among
            // the used colors.
            this.addColor();
            this.notifyEditControlValueChanged();
        }

        private void addColor()
        {
            object value = ((IGetSetValue)this).ControlValue ?? string.Empty;

            // Values that do not parse as an HTML color are not recorded.
            var color = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(value.ToString());
            if (color != null)
            {
                // MaxSwatches is passed along so the owner can cap its list at the number of
                // swatches the popup shows.
                this._owner?.AddColorToUsedColors(color.Value, this.simpleColorEditDropDownContentControl1.MaxSwatches);
            }
        }

        /// <summary>
        /// Once called, resetting stays allowed for the life of the control. The button is shown at
        /// once; the next UI update hides it again if the value already equals the reset value.
        /// </summary>
        public void SetAllowReset(object resetValue)
        {
            // These two fields are set together here and nowhere else.
            this._resetValue = resetValue;
            this._allowReset = true;

            this.popupContainerEdit1.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Delete).Visible = true;
        }

        /// <summary>
        /// Only the Delete button is handled. ActionButtonIndex 1 points at the Combo button, the
        /// second in the designer's button list, which opens the popup.
        /// </summary>
        private void popupContainerEdit1_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Goes through the ControlValue setter so a reset is marked modified and recorded like
            // any other set.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((IGetSetValue)this).ControlValue = this._resetValue;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container; the child controls are disposed by
            // the base class through the Controls collection.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.popupContainerEdit1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.simpleColorEditDropDownContentControl1 = new ColorSelectWithPopupUserControlContentControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Location = new System.Drawing.Point(0, 0);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.ActionButtonIndex = 1;
            this.popupContainerEdit1.Properties.AllowFocused = false;
            this.popupContainerEdit1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.popupContainerEdit1.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AutoHeight = false;
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Zurücksetzen", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Properties.PopupSizeable = false;
            this.popupContainerEdit1.Properties.ShowPopupCloseButton = false;
            this.popupContainerEdit1.Size = new System.Drawing.Size(103, 30);
            this.popupContainerEdit1.TabIndex = 1;
            this.popupContainerEdit1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEdit1_ButtonPressed);
            this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.simpleColorEditDropDownContentControl1);
            this.popupContainerControl1.Location = new System.Drawing.Point(0, 40);
            this.popupContainerControl1.MaximumSize = new System.Drawing.Size(454, 337);
            this.popupContainerControl1.MinimumSize = new System.Drawing.Size(454, 337);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(454, 337);
            this.popupContainerControl1.TabIndex = 2;
            // 
            // simpleColorEditDropDownContentControl1
            // 
            this.simpleColorEditDropDownContentControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.simpleColorEditDropDownContentControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.simpleColorEditDropDownContentControl1.Appearance.Options.UseFont = true;
            this.simpleColorEditDropDownContentControl1.Appearance.Options.UseForeColor = true;
            this.simpleColorEditDropDownContentControl1.AutoScrollPositionX = 0;
            this.simpleColorEditDropDownContentControl1.AutoScrollPositionY = 0;
            this.simpleColorEditDropDownContentControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleColorEditDropDownContentControl1.Location = new System.Drawing.Point(0, 0);
            this.simpleColorEditDropDownContentControl1.MaximumSize = new System.Drawing.Size(454, 337);
            this.simpleColorEditDropDownContentControl1.MinimumSize = new System.Drawing.Size(454, 337);
            this.simpleColorEditDropDownContentControl1.Name = "simpleColorEditDropDownContentControl1";
            this.simpleColorEditDropDownContentControl1.NullColor = System.Drawing.Color.Empty;
            this.simpleColorEditDropDownContentControl1.Size = new System.Drawing.Size(454, 337);
            this.simpleColorEditDropDownContentControl1.TabIndex = 0;
            // 
            // ColorSelectWithPopupUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.popupContainerEdit1);
            this.Name = "ColorSelectWithPopupUserControl";
            this.Size = new System.Drawing.Size(475, 380);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
