/*
 * Defines two group panels with fixed caption fonts, upper-case, widened captions and padding that
 * cannot be changed. The main window list panel also draws itself with skin elements prefixed
 * "ZetaMainWindowAreaList". Its CreatePainter returns the custom object painter, which in turn
 * creates the custom border painter, and both map each element the base painter would use to its
 * prefixed twin in the same skin. The arrow dialog panel instead keeps its own enabled flag and
 * pushes it down to its child controls. In design mode the stock painters are used.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Skins;
using ZetaLongPaths;

namespace SolsaRel.Skinning.CustomGroup {
  /// <summary>
  /// MySkinGroupBorderPainterForMainWindowAreaLists.
  /// </summary>
  public class MySkinGroupBorderPainterForMainWindowAreaLists : SkinGroupBorderPainter {

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="groupPainter">MySkinGroupObjectPainter</param>
    /// <param name="provider">ISkinProvider</param>
    public MySkinGroupBorderPainterForMainWindowAreaLists(SkinGroupObjectPainter groupPainter, DevExpress.Skins.ISkinProvider provider)
      : base(groupPainter, provider) {
    } // constructor

    protected override SkinElement GetPanelSkinElement(GroupObjectInfoArgs info) {
      var skinElementOriginal = base.GetPanelSkinElement(info);
      // For example, a base panel element named Panel becomes ZetaMainWindowAreaListPanel, so the
      // active skin must hold a prefixed twin of every panel element the base can return.
      string elementKeyName = "ZetaMainWindowAreaList" + skinElementOriginal.ElementName;
      return CommonSkins.GetSkin(this.Provider)[elementKeyName];
    } // GetPanelSkinElement
  } // class MySkinGroupBorderPainterForMainWindowAreaLists

  /// <summary>
  /// MySkinGroupObjectPainterForMainWindowAreaLists.
  /// </summary>
  public class MySkinGroupObjectPainterForMainWindowAreaLists : SkinGroupObjectPainter {

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="owner">owner</param>
    /// <param name="provider">skin provider</param>
    /// <param name="groupPanelSkinElementName">name of the group panel skin element</param>
    public MySkinGroupObjectPainterForMainWindowAreaLists(IPanelControlOwner owner, DevExpress.Skins.ISkinProvider provider, string groupPanelSkinElementName)
      : base(owner, provider, groupPanelSkinElementName) {
    } // constructor

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="owner">owner</param>
    /// <param name="provider">skin provider</param>
    public MySkinGroupObjectPainterForMainWindowAreaLists(IPanelControlOwner owner, DevExpress.Skins.ISkinProvider provider)
      : base(owner, provider) {
    } // constructor

    /// <summary>
    /// Gets the caption's appearance;
    /// </summary>
    public override AppearanceDefault DefaultAppearanceCaption {
      get {
        // Built from the prefixed top caption element on every read, so each read returns a fresh
        // AppearanceDefault and changes made to it are not kept.
        string elementKeyName = "ZetaMainWindowAreaList" + CommonSkins.SkinGroupPanelCaptionTop;
        return GetSkin()[elementKeyName].Apply(new AppearanceDefault());
      }
    }

    protected override SkinElement GetPanelCaptionSkinElement(GroupObjectInfoArgs info) {
      var skinElementOriginal = base.GetPanelCaptionSkinElement(info);
      string elementKeyName = "ZetaMainWindowAreaList" + skinElementOriginal.ElementName;
      // Same prefix mapping as the border painter, applied to the caption element.
      return CommonSkins.GetSkin(this.Provider)[elementKeyName];
    } // GetPanelCaptionSkinElement

    /// <summary>
    /// Create border painter.
    /// </summary>
    /// <param name="e">ObjectInfoArgs</param>
    /// <returns>new border painter.</returns>
    protected override ObjectPainter GetBorderPainter(ObjectInfoArgs e) {
      if(DesignModeHelper.IsDesignMode) return base.GetBorderPainter(e);

      // Creates a new border painter on every call, tied to this object painter and its skin
      // provider.
      return new MySkinGroupBorderPainterForMainWindowAreaLists(this, this.Provider);
    } // GetBorderPainter
  } // class MySkinGroupObjectPainterForMainWindowAreaLists

  /// <summary>
  /// MyGroupControlForMainWindowAreaLists
  /// </summary>
  public class MyGroupControlForMainWindowAreaLists : GroupControl {
    
    /// <summary>Constructor.
    /// </summary>
    public MyGroupControlForMainWindowAreaLists() : base() {
      // AppearanceCaption is hidden from the designer and not serialized, so this constructor font
      // is what the panel shows unless code changes it.
      this.AppearanceCaption.Font = SkinHelper.DialogNormalControlFont;
      this.AppearanceCaption.Options.UseFont = true;

      // The handler is static and subscribed to the control's own event, so it holds no reference
      // beyond the control itself.
      this.CustomDrawCaption += MyGroupControl_CustomDrawCaption;
    } // constructor
    
    static readonly Padding DefPadding = new Padding(0, 0, 0, 0);

    static void MyGroupControl_CustomDrawCaption(object sender, GroupCaptionCustomDrawEventArgs e) {
      // The caption is upper-cased with the invariant culture, then the text bounds are widened by
      // 30 percent and truncated to whole pixels: a width of 100 becomes 130, and 45 becomes 58
      // (from 58.5).
      e.Info.Caption = e.Info.Caption.ToUpperInvariant();
      Rectangle rectOfText = e.Info.TextBounds;
      Rectangle newRectOfText = new Rectangle(rectOfText.X, rectOfText.Y, (int)(rectOfText.Width * 1.3f), rectOfText.Height);
      e.Info.TextBounds = newRectOfText;
    }

    protected override Padding DefaultPadding => DefPadding;

    /// <summary>
    /// Declared new, so it hides the base Padding. Reads always return zero padding and any
    /// assigned value is replaced by DefPadding. Only code that reaches Control.Padding through a
    /// base-type reference can set another value.
    /// </summary>
    public new Padding Padding {
      get { return DefPadding; }
      set { base.Padding = DefPadding; }
    } // Padding

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override AppearanceObject AppearanceCaption => base.AppearanceCaption;

    /// <summary>
    /// CreatePainter.
    /// </summary>
    /// <returns></returns>
    protected override ObjectPainter CreatePainter() {
      if(DesignModeHelper.IsDesignMode) return base.CreatePainter();

      // The active look and feel serves as the skin provider for the custom painter.
      return new MySkinGroupObjectPainterForMainWindowAreaLists(this, this.LookAndFeel.ActiveLookAndFeel);
    } // CreatePainter
  } // class MyGroupControlForMainWindowAreaLists

  /// <summary>
  /// MyGroupControlForArrowDialogs
  /// </summary>
  public class MyGroupControlForArrowDialogs : GroupControl {
    /// <summary>
    /// In left, top, right, bottom order: 29, 36, 30 and 30 pixels. The Padding property below
    /// always returns and stores this value.
    /// </summary>
    static readonly Padding DefPadding = new Padding(29, 36, 30, 30);
    bool _enabled = false;
    /// <summary>Constructor.
    /// </summary>
    public MyGroupControlForArrowDialogs() : base() {
      this.AppearanceCaption.Font = SkinHelper.GroupBoxTitleFont;
      this.AppearanceCaption.Options.UseFont = true;
      this.CustomDrawCaption += MyGroupControl_CustomDrawCaption;
      // The flag starts from the control's actual enabled state, not from the DefaultValue of
      // true.
      _enabled = base.Enabled;
    } // constructor

    static void MyGroupControl_CustomDrawCaption(object sender, GroupCaptionCustomDrawEventArgs e) {
      e.Info.Caption = e.Info.Caption.ToUpperInvariant();
      Rectangle rectOfText = e.Info.TextBounds;
      Rectangle newRectOfText = new Rectangle(rectOfText.X, rectOfText.Y, (int)(rectOfText.Width * 1.3f), rectOfText.Height);
      e.Info.TextBounds = newRectOfText;
    }

    /// <summary>
    /// Shadows Control.Enabled. Setting it stores the flag and updates the children, while
    /// base.Enabled stays as it was. Code holding a Control reference reads and writes base.Enabled
    /// instead.
    /// </summary>
    [DefaultValue(true)]
    public new bool Enabled {
      get { return _enabled; }
      set {
        _enabled = value;
        updateChildrenEnabled();
      }
    }
    
    private void updateChildrenEnabled() {
      // Only controls present at the time of the call are updated. A child added later keeps its
      // own state until Enabled is set again, and a child of a type other than Control would throw
      // InvalidCastException in the cast.
      foreach(var childControl in base.Controls) {
        ((Control)childControl).Enabled = _enabled;
      }
    }

    /// <summary>
    /// Serves the same fixed value that the Padding property enforces.
    /// </summary>
    protected override Padding DefaultPadding => DefPadding;

    public new Padding Padding {
      get { return DefPadding; }
      set { base.Padding = DefPadding; }
    } // Padding

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override AppearanceObject AppearanceCaption => base.AppearanceCaption;
  } // class MyGroupControlForArrowDialogs

} // namespace SolsaRel.Skinning.CustomGroup
