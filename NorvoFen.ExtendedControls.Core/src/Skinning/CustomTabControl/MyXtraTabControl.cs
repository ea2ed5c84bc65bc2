/*
 * Provides a tab control whose page collection creates MyXtraTabPage instances and which, once
 * created, switches its own font and its page header font to the skin's normal dialog control
 * font.
 */
using DevExpress.XtraTab;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl
{
    public class MyXtraTabControl : XtraTabControl
    {
        public static void MakeTabControlInvisible(XtraTabControl tabControl)
        {
        }

        protected override XtraTabPageCollection CreateTabCollection()
        {
            return new MyXtraTabPageCollection(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            MakeTabControlInvisible(this);
            // Applied after base creation, so fonts set in the designer are overwritten at
            // runtime.
            Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            AppearancePage.Header.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }
    }
}
