/*
 * Repository item for the darker marquee bar that registers its editor name globally and supplies
 * the darker view info at run time.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.DarkerMarquee {
    [UserRepositoryItem("Register")]
    public class RepositoryItemMyDarkerMarqueeProgressBar : RepositoryItemMarqueeProgressBar {
        internal const string EditorName = "MyDarkerMarqueeProgressBarControl";

        public override BaseEditViewInfo CreateViewInfo() {
            // In design mode the base view info is used, so the designer shows the standard border
            // rather than the darker one.
            return DesignModeHelper.IsDesignMode ? base.CreateViewInfo() : new MyDarkerMarqueeProgressBarEditViewInfo(this);
        }

        static RepositoryItemMyDarkerMarqueeProgressBar() {
            // The control's static constructor also calls Register, so Register can run more than
            // once.
            Register();
        }

        public static void Register() {
            // The registry entry names MarqueeProgressBarViewInfo as the view info type; the
            // darker view info comes only from the CreateViewInfo override.
            EditorRegistrationInfo.Default.Editors.Add(
              new EditorClassInfo(EditorName,
                typeof(MyDarkerMarqueeProgressBarControl),
                typeof(RepositoryItemMyDarkerMarqueeProgressBar),
                typeof(MarqueeProgressBarViewInfo), new MyDarkerMarqueeProgressBarPainter(), true, null)
            );
        }

        public override string EditorTypeName => EditorName;
    }
}
