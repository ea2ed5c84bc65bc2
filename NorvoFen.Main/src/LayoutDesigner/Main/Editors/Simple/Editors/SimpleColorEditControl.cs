/*
 * Shows a color value as the background of a drop-down edit box, while the embedded drop-down
 * content control holds the actual value and modified flag. Setting the value repaints the box and
 * reports the color to the owner as used. Opening the drop-down first refreshes the used-color
 * list, and closing it records the color again and raises EditControlValueChanged. SetOwner must
 * be called before a convertible value is set or the drop-down closes, because addColor calls
 * _owner without a null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomUserControl;
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors
{
    public partial class SimpleColorEditControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, ISimpleEditControl
    {
        public SimpleColorEditControl()
        {
            InitializeComponent();

            // In the designer, skip runtime sizing and event wiring.
            if
            (
                this.DesignMode
            )
                return;

            // Shrinks the control to the edit box (103x30 from InitializeComponent), so the popup
            // container placed at y=40 lies outside the visible area and only appears as the
            // drop-down.
            this.Width = popupContainerEdit1.Width;
            this.Height = popupContainerEdit1.Height;

            popupContainerEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Width may shrink to half (103 / 2 = 51 by integer division) but never grow past 103;
            // height stays 30.
            popupContainerEdit1.MinimumSize = new Size(popupContainerEdit1.Width / 2, popupContainerEdit1.Height);
            popupContainerEdit1.MaximumSize = new Size(popupContainerEdit1.Width, popupContainerEdit1.Height);

            // Changes inside the drop-down only repaint the box; outside listeners are told only
            // when the drop-down closes.
            simpleColorEditDropDownContentControl1.EditControlValueChanged +=
                new EventHandler<EditControlValueChangedEventArgs>(simpleColorEditDropDownContentControl1_EditControlValueChanged);

            // Closing the popup raises Closed, which records the color and notifies listeners.
            simpleColorEditDropDownContentControl1.OKClicked +=
                (EventHandler)
                delegate { popupContainerEdit1.ClosePopup(); };
        }

        object IGetSetValue.ControlValue
        {
            get
            {
                return
                    simpleColorEditDropDownContentControl1.ControlValue;
            }
            // Besides storing the value, repaints the box and adds the color to the owner's used
            // colors.
            set
            {
                simpleColorEditDropDownContentControl1.ControlValue = value;

                updateEditColor();

                addColor();
            }
        }

        bool IModifyAware.IsModified
        {
            get
            {
                return
                    simpleColorEditDropDownContentControl1.IsModified;
            }
            set
            {
                simpleColorEditDropDownContentControl1.IsModified = value;
            }
        }



        bool ISimpleEditControl.IsModified
        {
            get
            {
                return
                    ((IModifyAware) this).IsModified;
            }
        }

        /// <summary>
        /// Clears the flag on the content control, where the modified state lives.
        /// </summary>
        void
            ISimpleEditControl.MarkAsUnmodified()
        {
            ((IModifyAware) this).IsModified = false;
        }

        public
            event
            EventHandler<EditControlValueChangedEventArgs>
            EditControlValueChanged;

        void
            ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            // The content control gets the same owner, so both work against one used-color list.
            _owner = owner;

            ((ISimpleEditControl)simpleColorEditDropDownContentControl1).SetOwner(owner);
        }

        void
            ISimpleEditControl.SetItem(NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration.LayoutConfigurationItem item)
        {
            _item = item;

            ((ISimpleEditControl)simpleColorEditDropDownContentControl1).SetItem(item);
        }

        void
            simpleColorEditDropDownContentControl1_EditControlValueChanged(object sender, EventArgs e)
        {
            updateEditColor();
        }

        void
            notifyEditControlValueChanged()
        {
            // Copying the delegate first keeps a handler that unsubscribes between the check and
            // the call from causing a null call.
            var
                temp = EditControlValueChanged;

            if
            (
                temp != null
            )
            {
                temp
                (
                    this,
                    new
                    EditControlValueChangedEventArgs()
                );
            }
        }

        void
            updateEditColor()
        {
            // A null value becomes an empty string so ToString is safe; a value that does not
            // convert shows the resource placeholder text in the disabled text color instead of a
            // color.
            object
                ControlValue =
                    ((IGetSetValue) this).ControlValue ??
                        string.Empty;

            var
                color =
                NorvoFen.ImageEditing.Core.Helper.ImageEditingColorHelper.ConvertHtmlColorToColor
                (
                    ControlValue.ToString()
                );

            if
            (
                color != null
            )
            {
                popupContainerEdit1.BackColor = color.Value;
                // Text is cleared so the background alone shows the chosen color.
                popupContainerEdit1.Text = string.Empty;
            }
            else
            {
                popupContainerEdit1.BackColor =
                    SolsaRel.Skinning.SkinHelper.DialogTextBoxBackgroundColor;

                popupContainerEdit1.Text =
                    NorvoFen.Main.Properties.Resources.SR_ColorSelectUserControl_UpdateUI_Keine;

                popupContainerEdit1.ForeColor =
                    SolsaRel.Skinning.SkinHelper.DisabledTextColor;
            }
        }

        private void
            popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Refreshes the used colors before opening; the event is never cancelled, so the popup
            // always opens.
            simpleColorEditDropDownContentControl1.UpdateUsedColors();
        }

        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Runs on every close, including the one triggered by OK.
            addColor();

            notifyEditControlValueChanged();
        }

        ISimpleEditControlOwner
            _owner;

        NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration.LayoutConfigurationItem
            _item;

        void
            addColor()
        {
            object
                ControlValue =
                    ((IGetSetValue)this).ControlValue ??
                        string.Empty;

            var
                color =
                    NorvoFen.ImageEditing.Core.Helper.ImageEditingColorHelper.ConvertHtmlColorToColor
                    (
                        ControlValue.ToString()
                    );

            // Only values that convert to a color are reported; the content control's
            // MaxColorItems is passed on to the owner.
            if
            (
                color != null
            )
            {
                _owner.AddColorToUsedColors
                (
                    color.Value,
                    simpleColorEditDropDownContentControl1.MaxColorItems
                );
            }
        }
    }

}
