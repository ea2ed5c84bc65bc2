/*
 * Supplies the parts around the arrow-image list box: the skin colours and font it draws with, and
 * a padded, left-docked panel that hosts one list box. It also supplies the view info and
 * painters, and the event arguments the list box raises. The panel creates its list box when its
 * handle is created or on first access to EffectiveListBox, whichever comes first. The panel and
 * the list box painter both draw a one-pixel separator in RightSeparatorLineColor along their
 * right edge, reading the colour from the current skin each time they paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DialogResult = System.Windows.Forms.DialogResult;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage
{
    /// <summary>
    /// Values the list box and panel read from the current skin; the three text colours match a
    /// row's normal, hover and selected states.
    /// </summary>
    public sealed class MyArrowImageListBoxAppearanceInfos
    {
        public Font Font { get; set; }
        public Color BackgroundColor { get; set; }
        public Color GroupBoxBackgroundColor { get; set; }
        public Color RightSeparatorLineColor { get; set; }

        public Color TextColorNormal { get; set; }
        public Color TextColorHover { get; set; }
        public Color TextColorSelected { get; set; }

        public Color BackColorNormal { get; set; }
        public Color BackColorHover { get; set; }
        public Color BackColorSelected { get; set; }
    }

    public class MyArrowImageListBoxWithPaddingControl : Panel, ISupportInitialize
    {
        private readonly Padding _padding;

        public MyArrowImageListBoxWithPaddingControl()
        {
            // Fixed padding: 3 pixels on the left, 19 at the top and bottom, none on the right.
            var padding = new Padding(3, 19, 0, 19);
            base.Padding = padding;
            _padding = padding;
            base.BackColor = ProducerSkinManager.Instance.CurrentSkin.ArrowImageListBoxAppearanceInfos.BackgroundColor;
            Dock = DockStyle.Left;
        }

        protected override void OnHandleCreated( EventArgs e )
        {
            base.OnHandleCreated( e );

            checkCreateChild();
        }

        private void checkCreateChild()
        {
            // A list box is added only while the panel has no children, so repeated calls create
            // at most one.
            if ( Controls.Count
                  <= 0 )
            {
                SuspendLayout();

                var ctl = new MyArrowImageListBoxControl();
                Controls.Add( ctl );
                ctl.Dock = DockStyle.Fill;

                ResumeLayout( false );
            }
        }

        public MyArrowImageListBoxControl EffectiveListBox
        {
            get
            {
                // Creates the list box when needed, so it is available even before the panel's
                // handle exists.
                checkCreateChild();
                return
                    (MyArrowImageListBoxControl)
                    ( Controls.Count
                      <= 0
                              ? null
                              : Controls[0] );
            }
        }

        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override Color BackColor
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.ArrowImageListBoxAppearanceInfos.BackgroundColor;
            }
            set
            {
                // The setter ignores its value and re-applies the skin background.
                base.BackColor = ProducerSkinManager.Instance.CurrentSkin.ArrowImageListBoxAppearanceInfos.BackgroundColor;
            }
        }

        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public new Padding Padding
        {
            get
            {
                return _padding;
            }
            set
            {
                // The setter ignores its value and re-applies the fixed padding.
                base.Padding = _padding;
            }
        }

        /// <summary>
        /// BeginInit and EndInit both do nothing.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
        }

        protected override void OnPaintBackground( PaintEventArgs e )
        {
            base.OnPaintBackground( e );
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            base.OnPaint( e );

            ProducerSkinManagerImpl skinManager = ProducerSkinManager.Instance;
            MyArrowImageListBoxAppearanceInfos appearanceInfos = skinManager
                .CurrentSkin
                .ArrowImageListBoxAppearanceInfos;

            // The whole client area is cleared to the skin background. The separator is then drawn
            // in the last pixel column, one pixel inside the right edge, so it stays visible.
            e.Graphics.Clear( appearanceInfos.BackgroundColor );

            e.Graphics.DrawLine( skinManager.GetUntranslatedPen( appearanceInfos.RightSeparatorLineColor ),
                                 ClientRectangle.Right - 1,
                                 ClientRectangle.Top,
                                 ClientRectangle.Right - 1, ClientRectangle.Bottom );
        }
    }

    public class MyArrowImageListBoxControlViewInfo : BaseListBoxViewInfo
    {
        public MyArrowImageListBoxControlViewInfo( BaseListBoxControl owner )
            :
                base( owner )
        {
        }

        protected override BaseListBoxItemPainter CreateItemPainter()
        {
            // Uses the skinned item painter when skinned highlighting is enabled, and the plain
            // one otherwise.
            if ( IsSkinnedHighlightingEnabled )
            {
                return new MyArrowImageListBoxControlSkinItemPainter();
            }
            else
            {
                return new MyArrowImageListBoxControlItemPainter();
            }
        }
    }

    public class MyArrowImageListBoxControlPainter : BaseListBoxPainter
    {
        protected override void DrawBorder( ControlGraphicsInfoArgs info )
        {
            // The separator is drawn after the stock border, so it lies on top of it.
            base.DrawBorder( info );

            ProducerSkinManagerImpl skinManager = ProducerSkinManager.Instance;
            MyArrowImageListBoxAppearanceInfos appearanceInfos = skinManager
                .CurrentSkin
                .ArrowImageListBoxAppearanceInfos;

            info.Graphics.DrawLine( skinManager.GetUntranslatedPen( appearanceInfos.RightSeparatorLineColor ),
                                    info.Bounds.Right - 1, info.Bounds.Top,
                                    info.Bounds.Right - 1, info.Bounds.Bottom );
        }
    }

    public class MyArrowImageListBoxControlItemPainter : ListBoxItemPainter
    {
        protected override void DrawItemBar( ListBoxItemObjectInfoArgs e )
        {
            // Fills the item bounds with its paint appearance and nothing more.
            e.PaintAppearance.FillRectangle( e.Cache, e.Bounds );
        }
    }

    public class MyArrowImageListBoxControlSkinItemPainter : ListBoxSkinItemPainter
    {
        protected override void DrawItemBar( ListBoxItemObjectInfoArgs e )
        {
            // Calls DrawItemBarCore directly instead of the base DrawItemBar.
            DrawItemBarCore( e );
        }
    }

    public class InitializeTabPageEventArgs : EventArgs
    {
        public InitializeTabPageEventArgs( XtraTabPage page )
        {
            TabPage = page;
        }

        public XtraTabPage TabPage { get; }
    }

    /// <summary>
    /// A handler that sets Cancel to true keeps the page out of the navigation list.
    /// </summary>
    public class WantPutTabPageToNavigationListViewEventArgs : System.ComponentModel.CancelEventArgs
    {
        public WantPutTabPageToNavigationListViewEventArgs( XtraTabPage page )
        {
            TabPage = page;
        }

        public XtraTabPage TabPage { get; }
    }
}
