/*
 * Key handler that forwards the Enter key to the owning MyBreadCrumbEdit's EnterKeyDown event.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbEditHandler : DevExpress.XtraEditors.BreadCrumbEditHandler
    {
        public MyBreadCrumbEditHandler(DevExpress.XtraEditors.BreadCrumbEdit owner)
            : base(owner)
        { }

        protected override void OnEnterKeyDown()
        {
            // The base Enter handling runs before subscribers are notified. The cast throws if the
            // owner is not a MyBreadCrumbEdit.
            base.OnEnterKeyDown();
            ((MyBreadCrumbEdit)Owner).NotifyEnterKeyDown();
        }
    }
}
