/*
 * The album list of the image management: a padded panel holding one list box of albums, coloured
 * from the current skin's AlbumListAppearanceInfo (normal, hover and selected states).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.AlbumList
{
    public class MyAlbumListBoxWithPaddingControl : Panel, ISupportInitialize
    {
        public MyAlbumListBoxWithPaddingControl()
        {
            base.Padding = new Padding(0, 9, 0, 9);
            base.BackColor = ProducerSkinManager.Instance.CurrentSkin.AlbumListAppearanceInfo.BackColor;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            checkCreateChild();
        }

        private void checkCreateChild()
        {
            if (Controls.Count <= 0)
            {
                SuspendLayout();

                var ctl = new MyAlbumListBoxControl();
                Controls.Add(ctl);
                ctl.Dock = DockStyle.Fill;
                ctl.DoubleClick += (s, e) => OnDoubleClick(e);

                ResumeLayout(false);
            }
        }

        public MyAlbumListBoxControl EffectiveListBox
        {
            get
            {
                checkCreateChild();
                return (MyAlbumListBoxControl)Controls[0];
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// The list box of albums (several may be selected), without border, in the skin's album list colours.
    /// </summary>
    public class MyAlbumListBoxControl : ListBoxControl
    {
        public MyAlbumListBoxControl()
        {
            var appearance = ProducerSkinManager.Instance.CurrentSkin.AlbumListAppearanceInfo;
            BorderStyle = BorderStyles.NoBorder;
            SelectionMode = SelectionMode.MultiExtended;
            HotTrackItems = true;
            if (appearance.Font != null) Appearance.Font = appearance.Font;
            Appearance.ForeColor = appearance.NormalTextColor;
            Appearance.BackColor = appearance.BackColor;
        }
    }
}
