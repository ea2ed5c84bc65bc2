/*
 * A checked multi-select combo box with the same border-skin setup as the single-select combo. The
 * constructor swaps in the skinned view info unless it is in design mode or the skin is empty.
 * OnCreateControl applies the dialog font and a fixed height of 30 with auto height off. Every
 * MinimumSize assignment raises MinimumSizeChanged, and helpers collect the fully checked items.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomCheckedComboBoxEdit
{
  [Designer( typeof( MySingleLineInputCustomerDesigner ) )]
  public class MyCheckedComboBoxEdit : CheckedComboBoxEdit, IMyBorderSkinInfoProvider
  {
    public MyBorderSkinInfo BorderSkinInfo { get; private set; }

    [DefaultValue( true )]
    public bool WantHoverBorder { get; set; }

    [DefaultValue( true )]
    public bool WantFocusBorder { get; set; }

    [DefaultValue( true )]
    public bool WantDisabledBorder { get; set; }

    public MyCheckedComboBoxEdit()
      : this( MyBorderSkinInfo.Default )
    {
    }

    public MyCheckedComboBoxEdit( MyBorderSkinInfo skinInfo )
    {
      BorderSkinInfo = skinInfo;
      WantFocusBorder = true;
      WantHoverBorder = true;
      WantDisabledBorder = true;

      if( !DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty() )
      {
        // The base field named _viewInfo is replaced by reflection so the border-skinned view info
        // from Properties is used.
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
    /// Triggers registration of the editor name before the first instance is made, since the
    /// settings type has no static constructor of its own.
    /// </summary>
    static MyCheckedComboBoxEdit()
    {
      RepositoryItemMyCheckedComboBoxEdit.Register();
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      Font = SkinHelper.DialogNormalControlFont;
      Properties.AllowFocused = false;
      Properties.AutoHeight = false;
      Height = 30;
    }

    public override string EditorTypeName
    {
      get { return RepositoryItemMyCheckedComboBoxEdit.EditorName; }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public new RepositoryItemMyCheckedComboBoxEdit Properties
    {
      get
      {
        return base.Properties as RepositoryItemMyCheckedComboBoxEdit;
      }
    }

    public event EventHandler MinimumSizeChanged;

    public override Size MinimumSize
    {
      get
      {
        return base.MinimumSize;
      }

      // The event fires after the base stores the value, even when the value is unchanged.
      set
      {
        base.MinimumSize = value;
        MinimumSizeChanged?.Invoke( this, EventArgs.Empty );
      }
    }

    /// <summary>
    /// Builds a fresh list on every call just to count it.
    /// </summary>
    public int GetCheckedItemCount()
    {
      return GetCheckedItems().Count;
    }

    public List<CheckedListBoxItem> GetCheckedItems()
    {
      List<CheckedListBoxItem> ret = new List<CheckedListBoxItem>();
      foreach( CheckedListBoxItem i in Properties.Items )
      {
        // Indeterminate items are not collected. With no checked items the list is empty, never
        // null.
        if( i.CheckState == CheckState.Checked )
        {
          ret.Add( i );
        }
      }
      return ret;
    }
  }
}
