/*
 * A fixed-height combo box that draws with a shared border skin. The constructor swaps in the
 * skinned view info, and OnCreateControl applies the dialog font and disabled text color and turns
 * auto height off. Height, MinimumSize and MaximumSize all resolve to one computed height, so
 * layout cannot resize the control vertically. Painting fills the view-info bounds with the back
 * color before the base paints, and the drop-down uses a custom list popup form. Design mode keeps
 * the stock behavior throughout.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomComboBoxEdit
{
  [Designer( typeof( MySingleLineInputCustomerDesigner ) )]
  public class MyComboBoxEdit : ExtendedManagedCueComboBoxEdit, IMyBorderSkinInfoProvider
  {
    private const int AddIndent = 5;

    public MyBorderSkinInfo BorderSkinInfo { get; private set; }

    [DefaultValue( true )]
    public bool WantHoverBorder { get; set; }

    [DefaultValue( true )]
    public bool WantFocusBorder { get; set; }

    [DefaultValue( true )]
    public bool WantDisabledBorder { get; set; }

    public MyComboBoxEdit()
      : this( MyBorderSkinInfo.Default )
    {
    }

    public MyComboBoxEdit( MyBorderSkinInfo skinInfo )
    {
      BorderSkinInfo = skinInfo;
      // The three border flags are set true here to match their DefaultValue attributes.
      WantFocusBorder = true;
      WantHoverBorder = true;
      WantDisabledBorder = true;

      // With an empty skin the base view info stays in place. Otherwise the base field named
      // _viewInfo is overwritten by reflection with Properties.CreateViewInfo, which outside
      // design mode builds the border-skinned view info.
      if( !DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty() )
      {
        ReflectionHelpers.SetField<BaseEditViewInfo>( this, "_viewInfo", Properties.CreateViewInfo() );
      }
    }

    protected override Padding DefaultMargin
    {
      get
      {
        return MyTextEdit.DefMargin;
      }
    }

    /// <summary>
    /// Only the base Y is kept, moved down 2. X is fixed at 9 plus AdditionalCueOffsetX, so an
    /// offset of 3 puts the cue at X 12.
    /// </summary>
    protected override Point CalculateCueLabelPosition( Point location )
    {
      Point p = base.CalculateCueLabelPosition( location );
      return new Point( 9 + AdditionalCueOffsetX, p.Y + 2 );
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
      ViewInfo.AppearanceDisabled.ForeColor = SkinHelper.DisabledTextColor;
      ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
      // Auto height is switched off so the fixed calcHeight value is not replaced by a font-based
      // height.
      Properties.AutoHeight = false;
      Properties.AllowFocused = false;
      Height = calcHeight();
      
    }

    #region Height

    /// <summary>
    /// Hides the control's Height. The getter reports calcHeight and the setter discards its value
    /// and writes calcHeight, so any assignment yields 30, or 28 with no border.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public int Height
    {
      get
      {
        return calcHeight();
      }

      set
      {
        base.Height = calcHeight();
      }
    }

    /// <summary>
    /// Width may range from 10 to 16384, while both the minimum and the maximum pin the height to
    /// calcHeight.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public override Size MinimumSize
    {
      get
      {
        return new Size( 10, calcHeight() );
      }

      set
      {
        base.MinimumSize = new Size( 10, calcHeight() );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public override Size MaximumSize
    {
      get
      {
        return new Size( 16384, calcHeight() );
      }

      set
      {
        base.MaximumSize = new Size( 16384, calcHeight() );
      }
    }

    private int calcHeight()
    {
      return 30 - ( BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? 2 : 0 );
    }
    #endregion

    /// <summary>
    /// Ensures the editor name is registered before the first control of this type is created.
    /// </summary>
    static MyComboBoxEdit()
    {
      RepositoryItemMyComboBoxEdit.Register();
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      if( DesignModeHelper.IsDesignMode )
      {
        base.OnPaint( e );
        return;
      }

      // The background is filled over ViewInfo.Bounds first, so the base painter draws onto the
      // skin's back color.
      Brush b = ViewInfo.PaintAppearance.GetBackBrush( ViewInfo.GInfo.Cache );
      Rectangle r = ViewInfo.Bounds;
      e.Graphics.FillRectangle( b, r );
      base.OnPaint( e );
    }

    protected override PopupBaseForm CreatePopupForm()
    {
      if( DesignModeHelper.IsDesignMode )
      {
        return base.CreatePopupForm();
      }

      return new MyComboBoxPopupListBoxForm( this );
    }

    public override string EditorTypeName
    {
      get { return RepositoryItemMyComboBoxEdit.EditorName; }
    }

    /// <summary>
    /// Hides the base Properties with the typed settings object. The as-cast yields null if the
    /// underlying settings object is a different type.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public new RepositoryItemMyComboBoxEdit Properties
    {
      get
      {
        return base.Properties as RepositoryItemMyComboBoxEdit;
      }
    }

    public string DisplayMember { get; set; }
  }
}
