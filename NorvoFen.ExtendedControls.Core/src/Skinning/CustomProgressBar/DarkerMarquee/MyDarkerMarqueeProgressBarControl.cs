/*
 * Darker marquee progress bar control that binds itself to its own repository item, so the editor
 * registry resolves the darker item type for it.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.DarkerMarquee {
    public class MyDarkerMarqueeProgressBarControl : MyMarqueeProgressBarControl {
        /// <summary>
        /// Registers the editor when the type is first used, before any instance is created.
        /// </summary>
        static MyDarkerMarqueeProgressBarControl() {
            RepositoryItemMyDarkerMarqueeProgressBar.Register();
        }

        public override string EditorTypeName => RepositoryItemMyDarkerMarqueeProgressBar.EditorName;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyDarkerMarqueeProgressBar Properties => base.Properties as RepositoryItemMyDarkerMarqueeProgressBar;
    }
}
