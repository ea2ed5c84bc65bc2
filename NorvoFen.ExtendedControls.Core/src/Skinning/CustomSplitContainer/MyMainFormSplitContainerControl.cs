/*
 * Skins the main-window split container. Its panels and the container are drawn with named skin
 * elements instead of the usual group border, and a subclass measures the splitter.
 * MyMainFormSplitContainerControl creates the view info, the panels and the container painter.
 * Each panel picks the element for its position, and the group painter hands border drawing to
 * MyMainFormSplitSkinGroupEmptyBorderPainter, which paints that same element over the whole
 * bounds. All factories fall back to base behaviour in design mode, and
 * MySimpleSplitContainerControl is a separate standard WinForms split container with the dialog
 * font and background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils;
using System.Drawing.Drawing2D;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer
{
    public class MyMainFormSplitSkinGroupEmptyBorderPainter : DevExpress.Utils.Drawing.SkinGroupEmptyBorderPainter
    {
        private readonly string _skinElementName;

        public MyMainFormSplitSkinGroupEmptyBorderPainter(DevExpress.Skins.ISkinProvider provider, string skinElementName)
            : base(provider)
        {
            _skinElementName = skinElementName;
        }

        public override void DrawObject(ObjectInfoArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                base.DrawObject(e);
                return;
            }
            // The cast throws if the args are of another type; their appearance becomes the skin
            // element's background appearance.
            StyleObjectInfoArgs styleObjectInfoArgs = (StyleObjectInfoArgs)e;
            // The skin provider is read from the base painter's field named provider, so the skin
            // matches the provider the base class was constructed with.
            var skin = CommonSkins.GetSkin(ReflectionHelpers.GetField<DevExpress.Skins.ISkinProvider>(this, "provider"));
            SkinElement element = skin[_skinElementName];
            SkinElementInfo elementInfo = new SkinElementInfo(element, e.Bounds);
            elementInfo.BackAppearance = styleObjectInfoArgs.Appearance;
            DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, elementInfo);
        }
    }

    public class MainFormSplitContainerGroupPanelPainter : SkinGroupObjectPainter
    {
        public MainFormSplitContainerGroupPanelPainter(IPanelControlOwner owner, DevExpress.Skins.ISkinProvider provider, string groupPanelSkinElementName)
            : base(owner, provider, groupPanelSkinElementName)
        {
        }
        protected override DevExpress.Utils.Drawing.ObjectPainter GetBorderPainter(ObjectInfoArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.GetBorderPainter(e);
            }
            // A new border painter is created on every call and carries the same element name as
            // the panel, so the border is drawn from the panel's own skin element.
            return new MyMainFormSplitSkinGroupEmptyBorderPainter(Provider, GroupPanelSkinElementName);
        }
    }

    public class MyMainFormSplitContainerViewInfo : SplitContainerViewInfo
    {

        public MyMainFormSplitContainerViewInfo(SplitContainerControl container)
            : base(container)
        {
            // The base class's splitter field is replaced here, before any sizing. GetSplitterSize
            // casts Splitter to MyMainFormSplitContainerSplitter and would throw with the stock
            // splitter.
            ReflectionHelpers.SetField<SplitContainerSplitter>(this, "splitter", new MyMainFormSplitContainerSplitter(Container));
        }

        protected override int GetSplitterSize()
        {
            // A graphics context is borrowed for measuring and released in the finally block, even
            // if measuring throws.
            GInfo.AddGraphics(null);
            try
            {
                return ((MyMainFormSplitContainerSplitter)Splitter).CalcSize(GInfo.Graphics);
            }
            finally
            {
                GInfo.ReleaseGraphics();
            }
        }
    }

    public class MyMainFormSplitContainerSplitter : SplitContainerSplitter
    {

        public MyMainFormSplitContainerSplitter(SplitContainerControl container)
            : base(container)
        {
        }

        public int CalcSize(System.Drawing.Graphics g)
        {
            Size sz = ObjectPainter.CalcObjectMinBounds(g, Painter, Info).Size;
            // At least 1 is returned, so a skin whose minimum bounds measure 0 still leaves a
            // 1-pixel splitter.
            return Math.Max(1, Helper.GetSize(sz));
        }
    }
    public class MyMainFormSplitGroupPanel : SplitGroupPanel
    {
        public MyMainFormSplitGroupPanel(SplitContainerControl owner)
            : base(owner)
        {
        }

        protected override ObjectPainter CreatePainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreatePainter();
            }
            // A panel with no owner yet, or the owner's first panel, uses the
            // ZetaMainWindowGroupPanel1 element; any other panel uses ZetaMainWindowGroupPanel2.
            return new MainFormSplitContainerGroupPanelPainter(this, LookAndFeel.ActiveLookAndFeel, (Owner == null || Owner.Panel1 == this) ? "ZetaMainWindowGroupPanel1" : "ZetaMainWindowGroupPanel2");
        }
    }

    public class MyMainFormSplitSkinGroupObjectPainter : MainFormSplitContainerGroupPanelPainter
    {
        public MyMainFormSplitSkinGroupObjectPainter(IPanelControlOwner owner, DevExpress.Skins.ISkinProvider provider, string groupPanelSkinElementName)
            : base(owner, provider, groupPanelSkinElementName)
        {
        }
    }

    public class MySimpleSplitContainerControl : SplitContainer, ISupportInitialize
    {
        private bool _painting;

        public MySimpleSplitContainerControl()
        {
            AutoScaleMode = AutoScaleMode.None;
        }

        public override bool Focused
        {
            // Reports not focused while OnPaint runs, so focus-dependent drawing in the base paint
            // code sees an unfocused control.
            get { return !_painting && base.Focused; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            AutoScaleMode = AutoScaleMode.None;
            Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            _painting = true;
            try
            {
                base.OnPaint(e);
            }
            finally
            {
                // The flag is cleared in finally, so an exception during painting cannot leave
                // Focused stuck at false.
                _painting = false;
            }
        }
    }

    public class MyMainFormSplitContainerControl : SplitContainerControl
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }

        protected override SplitContainerViewInfo CreateContainerInfo()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateContainerInfo();
            }
            return new MyMainFormSplitContainerViewInfo(this);
        }

        protected override ObjectPainter CreatePainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreatePainter();
            }
            // The container itself is painted with the first panel's element name.
            return new MyMainFormSplitSkinGroupObjectPainter(this, LookAndFeel.ActiveLookAndFeel, "ZetaMainWindowGroupPanel1");
        }


        protected override SplitGroupPanel CreatePanel()
        {
            // Panels are created the same way in design mode, because each panel makes its own
            // design-mode check when it creates its painter.
            return new MyMainFormSplitGroupPanel(this);
        }
    }

}
