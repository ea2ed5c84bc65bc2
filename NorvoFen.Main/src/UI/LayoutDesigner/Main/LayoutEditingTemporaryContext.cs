/*
 * Clones a layout into a temporary folder and applies a snapshot variant to the clone, so editing
 * can work on the copy. Disposing the context, or finalizing it, deletes the copy.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
    public class LayoutEditingTemporaryContext : IDisposable
    {
        private readonly Layout _originalLayout;
        private readonly LayoutSnapshot _originalVariant;
        private Layout _workingCopyOfLayout;

        /// <summary>
        /// Runs only if Dispose was never called, and still deletes the temporary copy.
        /// </summary>
        ~LayoutEditingTemporaryContext()
        {
            Destroy();
        }

        public Layout WorkingCopyOfLayout
        {
            get
            {
                // Throws before Create and after Destroy.
                if( _workingCopyOfLayout == null )
                {
                    throw new Exception( Resources.LayoutEditingTemporaryContext_WorkingCopyOfLayoutNull );
                }

                return _workingCopyOfLayout;
            }
        }

        #region IDisposable Members

        void IDisposable.Dispose()
        {
            // Dispose is an explicit interface member, so callers reach it through using or a cast
            // to IDisposable.
            GC.SuppressFinalize( this );
            Destroy();
        }

        #endregion

        public LayoutEditingTemporaryContext( Layout layout, LayoutSnapshot variant )
        {
            _originalLayout = layout;
            _originalVariant = variant;
        }

        public void Create()
        {
            // Create may run only once per live copy. After Destroy it may run again.
            if( _workingCopyOfLayout != null )
            {
                throw new Exception( Resources.LayoutEditingTemporaryContext_CreateTwice );
            }

            // The snapshot first overwrites the clone. The template project cache is cleared, and
            // then the variant's values are loaded onto the copy.
            _workingCopyOfLayout = LayoutCloneController.CloneLayoutToTemporaryFolder( _originalLayout );
            var helper = new LayoutSnapshotController( _workingCopyOfLayout );
            helper.OverwriteLayoutWithSnapShot( _originalVariant );

            _workingCopyOfLayout.TemplateProject.ClearCache();

            helper.LoadVariantSnapShotValues( _originalVariant );
        }

        public void Destroy()
        {
            if( _workingCopyOfLayout != null )
            {
                // The field is cleared before Delete, so repeated Destroy calls delete the copy
                // only once.
                Layout copyToDelete = _workingCopyOfLayout;
                _workingCopyOfLayout = null;
                copyToDelete.Delete();
            }
        }
    }
}
