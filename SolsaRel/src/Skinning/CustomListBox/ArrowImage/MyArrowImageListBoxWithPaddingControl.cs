/*
 * A left-docked panel with fixed padding and the skin's arrow list background colour. It hosts
 * exactly one arrow image list box, which fills its client area. The list box is created when the
 * handle is created or when EffectiveListBox is first read, whichever comes first. BackColor and
 * Padding ignore any value assigned to them and are hidden from the designer, so they are never
 * serialized.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomListBox.ArrowImage
{
    public class MyArrowImageListBoxWithPaddingControl : Panel, ISupportInitialize
    {
        private readonly Padding _padding;

        public MyArrowImageListBoxWithPaddingControl()
        {
            // Padding is 16 px on the left and right and 20 px on the top and bottom.
            var padding = new Padding(16, 20, 16, 20);
            base.Padding = padding;
            _padding = padding;
            this.BackColor = SkinHelper.ArrowImageListBoxBackgroundColor;
            this.Dock = DockStyle.Left;
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            checkCreateChild();
        }

        private void checkCreateChild()
        {
            // The child is added only while the panel has no controls, so repeated calls create it
            // once; layout is resumed without forcing an immediate pass.
            if (Controls.Count <= 0)
            {
                this.SuspendLayout();
                var c = new MyArrowImageListBoxControl();
                this.Controls.Add(c);
                c.Dock = DockStyle.Fill;
                this.ResumeLayout(false);
            }
        }

        public MyArrowImageListBoxControl EffectiveListBox
        {
            get
            {
                checkCreateChild();
                return (MyArrowImageListBoxControl)(Controls.Count <= 0 ? null : Controls[0]);
            }
        }
	    
        [Browsable(false),
         EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Color BackColor
        {
            get => SkinHelper.ArrowImageListBoxBackgroundColor;
            set
            {
                base.BackColor = SkinHelper.ArrowImageListBoxBackgroundColor;
            }
        }

        [Browsable(false),
         EditorBrowsable(EditorBrowsableState.Never),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get => _padding;
            set
            {
                base.Padding = _padding;
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
