/*
 * Provides link controls in several fonts. Transparent Windows Forms link labels raise an event
 * naming the link under the mouse, and DevExpress hyperlink edits fix their font, color and
 * margins. The link labels set their font and colors in the constructor. The hyperlink edits set
 * them in OnCreateControl, after the base call, and most of them clear the underline from the
 * appearance font. The auto width hyperlink edits get their view info from
 * RepositoryItemAutoWidthHyperLinkEdit, which outside design mode swaps in a skin button painter
 * and a 4 pixel image indent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using ZetaLongPaths;


namespace SolsaRel.Skinning.CustomHyperLinkEdit {
  /// <summary>
  /// Transparent link label that reports the link under the mouse cursor.
  /// </summary>
  public class HitTestTransparentLinkLabel : LinkLabel {
    /// <summary>
    /// Constructor
    /// </summary>
    public HitTestTransparentLinkLabel() {
      this.BackColor = Color.Transparent;

      // Every link state gets the same color, so a link looks the same whether normal, active
      // while clicked, visited or disabled.
      this.ForeColor = SkinHelper.LinkColor;
      this.LinkColor = SkinHelper.LinkColor;
      this.DisabledLinkColor = SkinHelper.LinkColor;
      this.ActiveLinkColor = SkinHelper.LinkColor;
      this.VisitedLinkColor = SkinHelper.LinkColor;
    } // constructor

    /// <summary>
    /// Hittest this control.
    /// </summary>
    /// <param name="screenPos">screen coordinates of mouse cursor</param>
    /// <returns>link if found, otherwise null</returns>
    public Link HitTest(Point screenPos) {
      return this.HitTest(screenPos.X, screenPos.Y);
    } // HitTest

    /// <summary>
    /// Hittest this control.
    /// </summary>
    /// <param name="screenX">screen x coordinate of mouse cursor</param>
    /// <param name="screenY">screen y coordinate of mouse cursor</param>
    /// <returns>link if found, otherwise null</returns>
    public Link HitTest(int screenX, int screenY) {
      // The screen point is converted to client coordinates because PointInLink works in client
      // space, and PointInLink returns null when no link lies under the point.
      var clientPos = this.PointToClient(new Point(screenX, screenY));
      return this.PointInLink(clientPos.X, clientPos.Y);
    } // HitTest

    /// <summary>
    /// Three pixels above and below and none at the sides, the same margin most of the link
    /// controls here use.
    /// </summary>
    protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

    /// <summary>
    /// raise event MouseMove 
    /// </summary>
    /// <param name="e">events</param>
    protected override void OnMouseMove(MouseEventArgs e) {
      base.OnMouseMove(e);
      // e.Location is in client coordinates, so it is turned into screen coordinates for HitTest,
      // which converts it back. The event fires on every mouse move, with a null Link while the
      // cursor is off every link.
      this.OnMouseMoveOverLink(new LinkLabelMouseMoveOverLinkEventArgs(this.HitTest(this.PointToScreen(e.Location))));
    } // OnMouseMove

    /// <summary>
    /// raise MouseMoveOverLink
    /// </summary>
    /// <param name="args">args</param>
    protected virtual void OnMouseMoveOverLink(LinkLabelMouseMoveOverLinkEventArgs args) {
      this.MouseMoveOverLink?.Invoke(this, args);
    }

    /// <summary>
    /// MouseMoveOverLink.
    /// </summary>
    public event EventHandler<LinkLabelMouseMoveOverLinkEventArgs> MouseMoveOverLink;

  } // class HitTestTransparentLinkLabel

  /// <summary>
  /// EventArgs for OnMouseMoveOverLink.
  /// </summary>
  public class LinkLabelMouseMoveOverLinkEventArgs : EventArgs {

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="link">encountered link</param>
    public LinkLabelMouseMoveOverLinkEventArgs(LinkLabel.Link link) {
      // Link is null when the cursor is over no link, so handlers must check for null before using
      // it.
      this.Link = link;
    } // constructor

    /// <summary>
    /// Link.
    /// </summary>
    public LinkLabel.Link Link { get; }
  } // class LinkLabelMouseMoveOverLinkEventArgs

  /// <summary>
  /// Hyperlink edit with the small dialog font.
  /// </summary>
  public class MySmallColoredHyperLinkEdit : AutoWidthHyperLinkEdit {
    protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

    protected override void OnCreateControl() {
      base.OnCreateControl();
      // The small dialog font goes on the view info appearance, and UseFont makes it take
      // precedence over the default font.
      this.ViewInfo.Appearance.Font = SkinHelper.DialogSmallControlFont;
      this.ViewInfo.Appearance.Options.UseFont = true;
      // A new Font is built from the current one with the underline bit cleared: Bold|Underline
      // becomes Bold, and a font without underline stays as it is.
      this.Properties.Appearance.Font = new Font(this.Properties.Appearance.Font,
             this.Properties.Appearance.Font.Style & (~FontStyle.Underline));
      this.Properties.Appearance.Options.UseFont = true;

    } // OnCreateControl
  } // class MySmallColoredHyperLinkEdit

  /// <summary>
  /// Transparent link label with the small dialog font.
  /// </summary>
  public class MySmallTransparentHyperLinkEdit : HitTestTransparentLinkLabel {
    protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

    public MySmallTransparentHyperLinkEdit() {
      // The font is set in the constructor, unlike the hyperlink edits, which set theirs in
      // OnCreateControl. Colors and transparency come from the base constructor, which runs first.
      this.Font = SkinHelper.DialogSmallControlFont;
    }
  } // class MySmallTransparentHyperLinkEdit

  /// <summary>
  /// UI
  /// </summary>
  public class AutoWidthHyperLinkEditViewInfo : HyperLinkEditViewInfo {

    /// <summary>
    /// UI
    /// </summary>
    public AutoWidthHyperLinkEditViewInfo(RepositoryItem item)
      : base(item) {
    }
    
    /// <summary>
    /// The image indent is fixed at 4 pixels whatever the base view info would give.
    /// </summary>
    public override int HorzImageIndent => 4;

    protected override EditorButtonPainter CreateButtonPainter() {
      if(DesignModeHelper.IsDesignMode) return base.CreateButtonPainter();

      // Outside design mode the button painter is created with a null skin provider.
      return new AutoWidthHyperLinkEditSkinEditorButtonPainter(null);
    } // CreateButtonPainter

    internal const int MyTextSideIndent = 0;

    /// <summary>
    /// VertImageIndent.
    /// </summary>
    public override int VertImageIndent => base.VertImageIndent;

    protected override Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect) {
      content.Location = new Point(content.Location.X, content.Location.Y);
      content.Width = content.Width;
      return base.CalcMaskBoxRect(content, ref rect);
    }

    public override ObjectPainter GetButtonPainter(EditorButtonObjectInfoArgs e) {
      return base.GetButtonPainter(e);
    }
  } // class AutoWidthHyperLinkEditViewInfo

  /// <summary>
  /// Button painter for the auto width hyperlink edit.
  /// </summary>
  public class AutoWidthHyperLinkEditSkinEditorButtonPainter : SkinEditorButtonPainter {

    /// <summary>
    /// Constructor
    /// </summary>
    public AutoWidthHyperLinkEditSkinEditorButtonPainter(ISkinProvider provider)
      : base(provider) {
    } // constructor

    //
    // Summary:
    //     Returns the appearance value used to draw the caption text.
    //
    // Parameters:
    //   e:
    //     A DevExpress.XtraEditors.Drawing.EditorButtonObjectInfoArgs object that provides
    //     data required for painting the button.
    protected override Color GetForeColor(EditorButtonObjectInfoArgs e) {
      return base.GetForeColor(e);
    } // GetForeColor
  } // class AutoWidthHyperLinkEditSkinEditorButtonPainter

  /// <summary>
  /// Represents repository an item for an <see cref="T:DevExpress.XtraEditors.HyperLinkEdit"/> control.
  /// </summary>
  [UserRepositoryItem("Register")]
  public class RepositoryItemAutoWidthHyperLinkEdit : RepositoryItemHyperLinkEdit {
    /// <summary>
    /// Serves as both EditorTypeName and the name in the registry entry.
    /// </summary>
    internal const string EditorName = "AutoWidthHyperLinkEdit";

    /// <summary>
    /// viewInfo
    /// </summary>
    /// <returns>viewinfo</returns>
    public override BaseEditViewInfo CreateViewInfo() {
      if(DesignModeHelper.IsDesignMode) return base.CreateViewInfo();

      // Outside design mode every editor that uses this repository item gets the auto width view
      // info.
      return new AutoWidthHyperLinkEditViewInfo(this);
    } // CreateViewInfo

    /// <summary>
    /// register editor.
    /// </summary>
    public static new void Register() {
      // Declared new, so it hides the base Register. No static constructor here calls it, so the
      // entry is added only when something invokes this method, such as the method named in the
      // UserRepositoryItem attribute.
      EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
        EditorName, typeof(AutoWidthHyperLinkEdit),
        typeof(RepositoryItemAutoWidthHyperLinkEdit),
        typeof(AutoWidthHyperLinkEditViewInfo),
        new HyperLinkEditPainter(), true, null));
    } // Register

    /// <summary>
    /// Gets the name of the editor.
    /// </summary>
    public override string EditorTypeName {
      get { return EditorName; }
    } // EditorTypeName
  } // class RepositoryItemAutoWidthHyperLinkEdit

  /// <summary>
  /// Hyperlink edit with the large dialog font.
  /// </summary>
  public class MyLargeHyperLinkEdit : AutoWidthHyperLinkEdit {
    protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

    protected override void OnCreateControl() {
      base.OnCreateControl();
      // The large dialog font is set on the view info appearance without setting UseFont there.
      this.ViewInfo.Appearance.Font = SkinHelper.DialogLargeControlFont;
      // Like MyHyperLinkEdit and MyFullHyperLinkEdit, this edit sets its fore color explicitly to
      // the link color.
      this.ForeColor = SkinHelper.LinkColor;
      this.Properties.Appearance.Font = new Font(this.Properties.Appearance.Font,
             this.Properties.Appearance.Font.Style & (~FontStyle.Underline));
      this.Properties.Appearance.Options.UseFont = true;
    } // OnCreateControl
  } // class MyLargeHyperLinkEdit

  /// <summary>
  /// Colored hyperlink edit with the large dialog font.
  /// </summary>
  public class MyLargeColoredHyperLinkEdit : AutoWidthHyperLinkEdit {
    protected override void OnCreateControl() {
      base.OnCreateControl();
      // Only the view info font changes here. The underline and fore color keep whatever the base
      // gives.
      this.ViewInfo.Appearance.Font = SkinHelper.DialogLargeControlFont;
    } // OnCreateControl
  } // class MyLargeColoredHyperLinkEdit

  /// <summary>
  /// Colored hyperlink edit with the normal dialog font.
  /// </summary>
  public class MyColoredHyperLinkEdit : AutoWidthHyperLinkEdit {
    protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

    protected override void OnCreateControl() {
      base.OnCreateControl();
      // The normal dialog font is set with UseFont, but the fore color is left unchanged.
      this.ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
      this.ViewInfo.Appearance.Options.UseFont = true;
      this.Properties.Appearance.Font = new Font(this.Properties.Appearance.Font,
             this.Properties.Appearance.Font.Style & (~FontStyle.Underline));
      this.Properties.Appearance.Options.UseFont = true;
    } // OnCreateControl
  } // class MyColoredHyperLinkEdit

  /// <summary>
  /// Full width hyperlink edit that is underlined while hovered.
  /// </summary>
  public class MyFullHyperLinkEdit : HyperLinkEdit {

    /// <summary>
    /// Derives from HyperLinkEdit rather than AutoWidthHyperLinkEdit, so it keeps the stock view
    /// info and margin.
    /// </summary>
    protected override void OnCreateControl() {
      base.OnCreateControl();
      ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
      this.ForeColor = SkinHelper.LinkColor;
      this.Properties.Appearance.Font = new Font(this.Properties.Appearance.Font,
             this.Properties.Appearance.Font.Style & (~FontStyle.Underline));
      this.Properties.Appearance.Options.UseFont = true;
    } // OnCreateControl

    protected override void OnMouseEnter(EventArgs e) {
      base.OnMouseEnter(e);
      // On mouse enter the underline is added to the control's Font, so the link is shown
      // underlined while hovered.
      var previousEnterFont = this.enterFont;
      this.enterFont = new Font(this.Font, this.Font.Style | FontStyle.Underline);
      this.Font = this.enterFont;
      previousEnterFont?.Dispose();
    } // OnMouseEnter

    protected override void OnMouseLeave(EventArgs e) {
      base.OnMouseLeave(e);
      // On mouse leave the underline is cleared from the appearance font, the same font the
      // creation step strips, and UseFont is set again.
      var previousLeaveFont = this.leaveFont;
      this.leaveFont = new Font(this.Properties.Appearance.Font,
             this.Properties.Appearance.Font.Style & (~FontStyle.Underline));
      this.Properties.Appearance.Font = this.leaveFont;
      this.Properties.Appearance.Options.UseFont = true;
      previousLeaveFont?.Dispose();

    } // OnMouseLeave

    private Font enterFont;
    private Font leaveFont;
  } // class MyFullHyperLinkEdit

  /// <summary>
  /// Hyperlink edit with the normal dialog font.
  /// </summary>
  public class MyHyperLinkEdit : AutoWidthHyperLinkEdit {
    protected override Padding DefaultMargin => new Padding(0, 3, 0, 3);

    protected override void OnCreateControl() {
      base.OnCreateControl();
      ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
      this.ForeColor = SkinHelper.LinkColor;
      this.Properties.Appearance.Font = new Font(this.Properties.Appearance.Font,
             this.Properties.Appearance.Font.Style & (~FontStyle.Underline));
      this.Properties.Appearance.Options.UseFont = true;
    } // OnCreateControl
  } // class MyHyperLinkEdit

  /// <summary>
  /// Transparent link label with the normal dialog font.
  /// </summary>
  public class MyTransparentHyperLinkEdit : HitTestTransparentLinkLabel {

    public MyTransparentHyperLinkEdit() {
      // Uses the normal dialog font. Transparency and link colors come from the
      // HitTestTransparentLinkLabel constructor.
      Font = SkinHelper.DialogNormalControlFont;
    } // constructor
  } // class MyTransparentHyperLinkEdit
} // namespace SolsaRel.Skinning.CustomHyperLinkEdit
