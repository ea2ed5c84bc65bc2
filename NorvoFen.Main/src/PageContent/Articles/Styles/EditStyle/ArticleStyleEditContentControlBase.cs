using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    /// <summary>
    /// A page of <see cref="ArticleStyleEditForm"/> (the settings of the older single form, split
    /// into widget, dialog and advanced pages): edits the form's working copy of the style. Its
    /// inputs stand one below the other, each under its label.
    /// </summary>
    public class ArticleStyleEditContentControlBase : DevExpressXtraUserControlBase
    {
        private readonly TableLayoutPanel _table;

        public ArticleStyleEditContentControlBase()
        {
            _table = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                BackColor = Color.Transparent,
            };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            AutoScroll = true;
            Controls.Add(_table);
        }

        internal ArticleStyleEditForm Owner { get; private set; }

        // A layout keeps the page where it was scrolled: mono's layout scrolls the active control into view from its own
        // parent's coordinates, which beneath the table runs the page away past its end.
        protected override void OnLayout(LayoutEventArgs e)
        {
            var position = AutoScrollPosition;
            base.OnLayout(e);
            AutoScrollPosition = new Point(-position.X, -position.Y);
        }

        internal WebArticleStyle Style => Owner?._styleWorkingCopy;

        public virtual void Initialize(ArticleStyleEditForm owner)
        {
            Owner = owner;
        }

        /// <summary>Adds a label (none for null) and the input below it.</summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            if (label != null)
            {
                _table.Controls.Add(new MyLabelControl { Text = label, AutoSize = true, Margin = new Padding(0, 8, 0, 2) });
            }

            control.Dock = DockStyle.Fill;
            _table.Controls.Add(control);
            return control;
        }

        protected MyCheckEdit AddCheck(string text)
        {
            var check = AddRow(null, new MyCheckEdit());
            check.Text = text;
            check.CheckedChanged += (s, e) => NotifyNeedUpdateUI();
            return check;
        }
    }
}
