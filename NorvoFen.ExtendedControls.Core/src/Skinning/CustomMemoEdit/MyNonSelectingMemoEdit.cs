/*
 * A memo editor that places the caret at the end of its text, with nothing selected, the first
 * time it gets focus after its text is set, unless a selection already exists or a mouse button is
 * down. A view info moves the text area inward and uses a custom skin border painter when the
 * owning editor supplies border skin info that is not empty. The repository item creates that view
 * info, passing its owner editor as the skin provider, and registers the editor with DevExpress
 * under a fixed name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.ComponentModel;
using DevExpress.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit
{
	[DesignerAttribute(typeof(CustomTextEdit.MySingleLineInputCustomerDesigner))]
	public class MyNonSelectingMemoEdit : MyMemoEdit
	{
		/// <summary>
		/// True once the first focus after the last Text assignment has been handled; the Text
		/// setter resets it so that new text gets the same treatment once.
		/// </summary>
		private bool _selectionSet = false;
		protected override void OnGotFocus(EventArgs e)
		{
			bool selected = false;
			if (!_selectionSet)
			{
				_selectionSet = true;

				// This is checked before the base call, because base selects the text and
				// SelectionLength would then no longer be 0; a held mouse button means a click,
				// which sets its own caret position.
				if (SelectionLength == 0 && MouseButtons == MouseButtons.None)
				{
					// Algo foot-note:
					// DevExpress controls automatically select the input field in their GotFocus event.
					// Here we remember the situation, do the rest of the processing, and then override
					// DevExpress when appropriate.
					selected = true;
				}
			}
			// Base runs first so that the selection it makes can be undone below.
			base.OnGotFocus(e);
			if (selected)
			{
				// Example: with Text "abc" the caret moves to 3 and DeselectAll leaves no
				// selection.
				SelectionStart = this.Text.Length;
				DeselectAll();
			}
		}
		public override string Text
        {
			get
            {
				return base.Text;
            }
			set
			{
				base.Text = value;
				_selectionSet = false;
			}
		}
    }

    public class MyMemoEditPainter : DevExpress.XtraEditors.Drawing.MemoEditPainter
    {
    }

    public class MyMemoEditViewInfo : DevExpress.XtraEditors.ViewInfo.MemoEditViewInfo
    {
        private const int MyTextSideIndent = 1;
        private const int MyTextSideIndentTop = 3;

        private readonly CustomTextEdit.BorderSkinning.IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyMemoEditViewInfo(
            DevExpress.XtraEditors.Repository.RepositoryItem item,
            CustomTextEdit.BorderSkinning.IMyBorderSkinInfoProvider skinInfoProvider)
            : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public MyMemoEditViewInfo(DevExpress.XtraEditors.Repository.RepositoryItem item)
            : base(item)
        {
        }

        protected override void CalcContentRect(Rectangle bounds)
        {
            // Trace: bounds (0,0,100,50) becomes location (1,3), width 99 and height 50 - (2*1 +
            // 3) = 45 before base computes the content rectangle.
            bounds.Location = new Point(bounds.Location.X + MyTextSideIndent, bounds.Location.Y + MyTextSideIndentTop);
            bounds.Width -= MyTextSideIndent;
            bounds.Height -= 2 * MyTextSideIndent + MyTextSideIndentTop;
            base.CalcContentRect(bounds);
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(DevExpress.Skins.ISkinProvider provider)
        {
            // Falls back to the stock painter in the designer, when no provider was passed (the
            // single-argument constructor), or when the provider's skin info is empty.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || this._skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }
            else
            {
                return new CustomTextEdit.BorderSkinning.MySkinTextBorderPainter(provider, _skinInfoProvider);
            }
        }
    }

    [UserRepositoryItem("Register")]
    public class RepositoryItemMyMemoEdit : DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit
    {
        internal const string EditorName = "MyMemoEdit";

        public override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            // An explicit cast, so a null OwnerEdit arrives as null and leads to the default
            // border painter, while an owner of any other type throws.
            return new MyMemoEditViewInfo(this, (CustomTextEdit.BorderSkinning.IMyBorderSkinInfoProvider)this.OwnerEdit);
        }

        /// <summary>
        /// Registering in the static constructor runs it once, before the type is first used.
        /// </summary>
        static RepositoryItemMyMemoEdit()
        {
            Register();
        }

        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new DevExpress.XtraEditors.Registrator.EditorClassInfo(EditorName, typeof(MyMemoEdit), typeof(RepositoryItemMyMemoEdit), typeof(DevExpress.XtraEditors.ViewInfo.MemoEditViewInfo), new MyMemoEditPainter(), true, null));
        }

        public override string EditorTypeName => EditorName;

        public override DevExpress.XtraEditors.Drawing.BaseEditPainter CreatePainter()
        {
            return base.CreatePainter();
        }
    }
}
