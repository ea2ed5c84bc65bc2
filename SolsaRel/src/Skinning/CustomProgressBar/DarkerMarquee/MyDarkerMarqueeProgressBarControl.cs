/*
 * Provides a marquee progress bar editor that draws its border from skin elements whose names
 * carry a "ZetaDarker" prefix, in place of the stock progress border elements. The static
 * constructors of the control and of the repository item both call Register. Register adds an
 * entry to the default EditorRegistrationInfo that links the control, the repository item, the
 * stock MarqueeProgressBarViewInfo and the painter. At run time the repository item's
 * CreateViewInfo returns the custom view info instead. That view info picks a horizontal or
 * vertical border painter from ProgressKind. In design mode the base view info is used.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using SolsaRel.Skinning.CustomProgressBar.Normal;

namespace SolsaRel.Skinning.CustomProgressBar.DarkerMarquee {
    /// <summary>
    /// Identical to the MarqueeProgressBar except for a darker shade of blue when the Marqueebar is animating.
    /// </summary>
    public class MyDarkerMarqueeProgressBarControl:MyMarqueeProgressBarControl {
        /// <summary>
        /// A static constructor runs before the type is first used, so the editor registration is
        /// in place before any instance of this control is created.
        /// </summary>
        static MyDarkerMarqueeProgressBarControl() {
            // Predefine our MarqueeEdit. It will be a registered property.. 
            RepositoryItemMyDarkerMarqueeProgressBar.Register();
        }
        
        public override string EditorTypeName {
            get {
                // Keep this string equal to RepositoryItemMyDarkerMarqueeProgressBar.EditorName so
                // the control and its repository item resolve to the same registration entry.
                return "MyDarkerMarqueeProgressBarControl";
            }
        }

        /// <summary>
        /// Content serialization makes the designer write the nested property values rather than
        /// the object reference.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMyDarkerMarqueeProgressBar Properties {
            // Hides the base property to expose the typed repository item; the "as" cast yields
            // null if the underlying item is of another type.
            get { return base.Properties as RepositoryItemMyDarkerMarqueeProgressBar; }
        }
    }

    public class MyDarkerMarqueeProgressBarEditViewInfo : MarqueeProgressBarViewInfo 
    {
        public MyDarkerMarqueeProgressBarEditViewInfo(RepositoryItem item): base(item) {
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(DevExpress.Skins.ISkinProvider provider) {
            // Every ProgressKind other than Vertical is treated as horizontal, so horz is true for
            // those.
            if(((RepositoryItemBaseProgressBar)Item).ProgressKind != ProgressKind.Vertical) 
            {
                return new MyDarkerSkinProgressBorderPainter(provider, true);
            }
            return new MyDarkerSkinProgressBorderPainter(provider, false);
        }
    }

    /// <summary>
    /// Derived from the Standard in order to cross-reference different modules.
    /// </summary>
    public class MyDarkerMarqueeProgressBarPainter:ProgressBarPainter {
        public MyDarkerMarqueeProgressBarPainter() : base()
        {
        }
    }

    /// <summary>
    /// Same as the default one but is referencing a different skin, hardcoded.
    /// </summary>
    public class MyDarkerSkinProgressBorderPainter:DevExpress.XtraEditors.Drawing.SkinProgressBorderPainter {
        public MyDarkerSkinProgressBorderPainter(DevExpress.Skins.ISkinProvider provider, bool horz)
            : base(provider, horz)
        {

        }

        protected override DevExpress.Skins.SkinElementInfo CreateInfo(ObjectInfoArgs e)
        {
            // The element name is the stock border element name with "ZetaDarker" put in front,
            // chosen by IsHorz, so the active skin must define both prefixed elements.
            return new DevExpress.Skins.SkinElementInfo(DevExpress.Skins.EditorsSkins.GetSkin(this.Provider)[this.IsHorz ? "ZetaDarker" + DevExpress.Skins.EditorsSkins.SkinProgressBorder : "ZetaDarker" + DevExpress.Skins.EditorsSkins.SkinProgressBorderVert]);
        }
    }
    
    [UserRepositoryItem("Register")]
    public class RepositoryItemMyDarkerMarqueeProgressBar : RepositoryItemMarqueeProgressBar {
        /// <summary>
        /// Used both as the registration key in Register and as the value of EditorTypeName.
        /// </summary>
        internal const string EditorName = "MyDarkerMarqueeProgressBarControl";

        public override BaseEditViewInfo CreateViewInfo() {
            // In design mode the base view info is returned, so the designer draws with the stock
            // border painter.
            if (DesignModeHelper.IsDesignMode) {
                return base.CreateViewInfo();
            }
            return new MyDarkerMarqueeProgressBarEditViewInfo(this);
        }


        static RepositoryItemMyDarkerMarqueeProgressBar() {
            Register();
        }

        public static void Register() {
            // The entry names MarqueeProgressBarViewInfo as the view info type, while
            // CreateViewInfo above supplies the darker view info at run time.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(MyDarkerMarqueeProgressBarControl),
                typeof(RepositoryItemMyDarkerMarqueeProgressBar), typeof(MarqueeProgressBarViewInfo),
                new MyDarkerMarqueeProgressBarPainter(), true, null));
        }

        public override string EditorTypeName {
            get { return EditorName; }
        }
        
    }
}
