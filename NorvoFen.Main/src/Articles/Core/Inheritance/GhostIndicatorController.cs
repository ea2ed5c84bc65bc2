/*
 * Covers an article edit form with an overlay control while the article is a ghost that still
 * inherits, and takes the overlay away again once inheritance is switched off. Connect has to run
 * first. It stores the article, form, parent control, buttons and sizing delegate, and CheckAdd
 * and CheckRemove throw until it has. CheckAdd builds the overlay through the factory, sizing it
 * by the delegate's height. It docks the overlay over the parent and hides the extra controls. It
 * can also replace OK with a Close button. The overlay's Unghost event switches inheritance off,
 * calls CheckRemove to undo all of this, raises this class's Unghost and then refreshes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.App;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;

namespace NorvoFen.Main.PageContent.Articles.Core.Inheritance
{
    internal sealed class GhostIndicatorController
    {
        /// <summary>
        /// The returned height picks the overlay size in the factory; returning one of the
        /// factory's negative constants forces a size.
        /// </summary>
        public delegate int GetContentSmallesHeightDelegate();

        /// <summary>
        /// Hidden while the overlay is shown; on removal each is made visible again unless its Tag
        /// is DoNotRestoreVisibility.
        /// </summary>
        private Control[] _additionalControlsToHide;
        private GetContentSmallesHeightDelegate _contentSmallestHeight;

        private WebArticle _article;
        private MySimpleButton _buttonCancel;
        private MySimpleButton _buttonOK;
        /// <summary>
        /// Set by the first Connect; later Connect calls are ignored and keep the first arguments.
        /// </summary>
        private bool _connected;

        private ArticleEditFormBase _form;

        /// <summary>
        /// Non-null exactly while the overlay sits in the parent, which stops CheckAdd from adding
        /// a second one.
        /// </summary>
        private IInheritedArticleDeactivatedUserControl _inheritedArticleDeactivatedControl;
        private Control _parentControl;

        /// <summary>
        ///     Das benutzerdefinierte Ereignis.
        /// </summary>
        public event EventHandler Unghost;

        /// <summary>
        /// Becomes true on every CheckAdd call, even when no overlay is added, and is never reset.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasEverAdded { get; private set; }

        /// <summary>
        /// Cleared only by the overlay's Unghost handler; a direct CheckRemove call leaves it true.
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        ///     Das benutzerdefinierte Ereignis.
        /// </summary>
        public event EventHandler EditOriginal;

        private void notifyUnghost()
        {
            // Copying to a local means a handler removed between the null check and the call
            // cannot cause a null reference.
            EventHandler tmp = Unghost;
            if (tmp != null)
            {
                tmp(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised when the overlay's EditOriginal fires; this class adds nothing else.
        /// </summary>
        private void notifyEditOriginal()
        {
            EventHandler tmp = EditOriginal;
            if (tmp != null)
            {
                tmp(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     Use this object if a specific control in the parent foo shall not be restored back again visible.
        ///     This is useful (and meant) for menues that are conditionally visible or hideable by setting this
        ///     tag within any parent control.
        /// </summary>
        public static readonly object DoNotRestoreVisibility = new object();

        public void Connect(GetContentSmallesHeightDelegate contentSmallestHeight, WebArticle article,
            ArticleEditFormBase form, Control parentControl, MySimpleButton buttonOK,
            MySimpleButton buttonCancel, Control[] additionalControlsToHide = null
        )
        {
            if (!_connected)
            {
                _connected = true;

                _contentSmallestHeight = contentSmallestHeight;
                _article = article;
                _parentControl = parentControl;
                _buttonOK = buttonOK;
                _buttonCancel = buttonCancel;
                _additionalControlsToHide = additionalControlsToHide;

                _form = form;
            }
        }

        public void CheckAdd(bool mustAllowStore)
        {
            if (!_connected)
                throw new ZpMainException();

            HasEverAdded = true;

            // Needs a non-empty real ghost article and no overlay yet, so repeated calls add at
            // most one overlay.
            if (!_article.IsEmpty && _article.IsRealGhostArticle && _inheritedArticleDeactivatedControl == null)
            {
                IsActive = true;

                _inheritedArticleDeactivatedControl =
                    InheritedArticleDeactivatedUserControlFactory.Create(_contentSmallestHeight());
                // Inheritance is switched off before CheckRemove, which removes the overlay only
                // when the article no longer reports IsRealGhostArticle; listeners and the form
                // refresh then see the final state.
                _inheritedArticleDeactivatedControl.Unghost += delegate(object a, EventArgs b)
                {
                    IsActive = false;

                    _article.UseInheritanceFromParent = false;
                    CheckRemove();

                    notifyUnghost();

                    _form.PerformUpdateUI(null);
                };

                _inheritedArticleDeactivatedControl.EditOriginal +=
                    delegate(object a, EventArgs b) { notifyEditOriginal(); };

                _inheritedArticleDeactivatedControl.Connect(_article);

                // After docking with Fill, BringToFront keeps the overlay above the parent's other
                // docked children.
                _parentControl.Controls.Add(_inheritedArticleDeactivatedControl.Self);
                _inheritedArticleDeactivatedControl.Self.Dock = DockStyle.Fill;
                _inheritedArticleDeactivatedControl.Self.BringToFront();

                if (_additionalControlsToHide != null)
                    foreach (Control tCtrl in _additionalControlsToHide)
                        tCtrl.Visible = false;

                // In read-only use the article cannot be saved, so the only exit is Cancel
                // relabelled Close, which also becomes the Enter key default.
                if (!mustAllowStore)
                {
                    _buttonOK.Visible = false;
                    _buttonCancel.Visible = true;
                    _buttonCancel.Text = Resources.SR_Close;

                    _form.AcceptButton = _buttonCancel;
                }
            }
        }

        public void CheckRemove()
        {
            if (!_connected)
                throw new ZpMainException();

            // Undoes CheckAdd only after the article has stopped being a real ghost; the control
            // is removed from its parent before it is disposed.
            if (!_article.IsRealGhostArticle && _inheritedArticleDeactivatedControl != null)
            {
                _inheritedArticleDeactivatedControl.Self.Visible = false;
                _parentControl.Controls.Remove(_inheritedArticleDeactivatedControl.Self);
                _inheritedArticleDeactivatedControl.Self.Dispose();
                _inheritedArticleDeactivatedControl = null;

                if (_additionalControlsToHide != null)
                    foreach (Control tCtrl in _additionalControlsToHide)
                        if (tCtrl.Tag == null || tCtrl.Tag != DoNotRestoreVisibility)
                            tCtrl.Visible = true;

                // OK and Cancel are restored whether or not CheckAdd hid them.
                _buttonOK.Visible = true;

                _buttonCancel.Text = Resources.SR_Cancel;
                _buttonCancel.Visible = true;

                _form.AcceptButton = _buttonOK;
            }
        }
    }
}
