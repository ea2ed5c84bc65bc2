/*
 * A list box that takes its colours from SkinHelper. When the control is created it sets the text
 * and background colours and removes the border. Each time an item is drawn, its background
 * becomes the selected or the normal colour. BorderStyle is overridden only to hide it from the
 * property grid and from designer serialization, so a designer value is not stored that would
 * compete with the one set at creation.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomListBox.Normal;

namespace SolsaRel.Specialized.MainForm.CustomList
{
    public class MyMainFormListBox : ListBoxWithoutFocusRectangle
    {
        public MyMainFormListBox()
        {
            // Subscribing here sends every item draw through OnDrawItem, which changes only the
            // item's back colour before the item is painted.
            DrawItem += OnDrawItem;
        }

        #region Protected

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // These run after base.OnCreateControl, so they replace whatever colours the base
            // class applied during creation.
            ForeColor = SkinHelper.DialogElementTextColor;
            BackColor = SkinHelper.MainFormTreeListNormalBackgroundColor;

            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        #endregion

        #region Private

        #region Event handlers

        private void OnDrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            // State is a flags value, so masking tests only the Selected bit; a selected item that
            // also has other bits set, such as Focus, still gets the selected colour.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Appearance.BackColor = SkinHelper.MainFormTreeListSelectedItemBackgroundColor;
            }
            else
            {
                e.Appearance.BackColor = SkinHelper.MainFormTreeListNormalBackgroundColor;
            }
        }

        #endregion

        #endregion

        #region Hide Props

        /// <summary>
        /// These attributes hide the property from the designer and from serialized designer code,
        /// while the getter and setter just pass through to the base.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        #endregion
    }
}
