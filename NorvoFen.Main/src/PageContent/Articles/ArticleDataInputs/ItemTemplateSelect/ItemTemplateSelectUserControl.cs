/*
 * Offers a combo box of item template names for a web article's style and exposes the chosen
 * template's internal name as the control's value. Initialize stores the article and forces a list
 * rebuild through checkFilled. The value getter and setter also call checkFilled, so the list is
 * filled before any read or write. Selection and text changes both go through OnValueChanged,
 * which raises ValueChanged, refreshes the UI and raises EditControlValueChanged.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MoreLinq;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeGui.MiscControls;

#endregion

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect
{
  [Designer(typeof(MyButtonCustomerDesigner))]
  public class ItemTemplateSelectUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
  {
    public ItemTemplateSelectUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Clearing _everFilled makes checkFilled rebuild the list for the new article's style even if
    /// items from an earlier article are still present. Returns this so the call can be chained
    /// after construction.
    /// </summary>
    public ItemTemplateSelectUserControl Initialize(WebArticle article)
    {
      _article = article;
      _everFilled = false;
      checkFilled();
      return this;
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MaximumSize
    {
      // The getter ignores the stored value. Width is capped at 4096 and height always equals the
      // combo box height, so minimum and maximum heights are the same.
      get => new Size(4096, extendedComboBox1.Height);
      set => base.MaximumSize = value;
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MinimumSize
    {
      get => new Size(30, extendedComboBox1.Height);
      set => base.MinimumSize = value;
    }

    protected override Padding DefaultMargin => MyTextEdit.DefMargin;

    public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
    public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

    private void notifyEditControlLiveValueChanged()
    {
      EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
    }

    private void notifyEditControlValueChanged()
    {
      EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
    }

    /// <summary>
    /// The getter returns null when nothing is selected or the selected item is not an
    /// ItemTemplateName.
    /// </summary>
    private string itemTemplateName
    {
      get
      {
        // The designer never triggers the template lookup or touches the article.
        if (DesignModeHelper.IsDesignMode) return null;

        checkFilled();
        var itemTemplateName = extendedComboBox1.SelectedItem as ItemTemplateName;
        return itemTemplateName?.InternalName;
      }
      set
      {
        if (DesignModeHelper.IsDesignMode) return;

        checkFilled();
        if (!string.IsNullOrEmpty(value))
        {
          var items = extendedComboBox1.Properties.Items;
          foreach (var item in items)
          {
            var name = (ItemTemplateName)item;
            // Items are compared with EqualsNoCase, and the first match wins.
            if (name.InternalName.EqualsNoCase(value))
            {
              extendedComboBox1.SelectedItem = item;
              return;
            }
          }
        }

        // A null, empty or unmatched name clears the selection rather than keeping the previous
        // one.
        extendedComboBox1.SelectedIndex = -1;
      }
    }

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
    public object ControlValue
    {
      get => itemTemplateName;
      // A non-string value becomes null through the as-cast and therefore clears the selection.
      set => itemTemplateName = value as string;
    }

    public bool IsModified { get; set; }

    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();
      checkFilled();
    }

    /// <summary>
    /// Does nothing until an article is set. It rebuilds on the first call after Initialize and
    /// again whenever the list is empty, so a style with no templates is queried again on every
    /// value access.
    /// </summary>
    private void checkFilled()
    {
      if (_article == null) return;

      if (!_everFilled || extendedComboBox1.Properties.Items.Count <= 0)
      {
        _everFilled = true;
        // Clearing first removes items from a previous article and drops the current selection.
        extendedComboBox1.Properties.Items.Clear();
        var itemTemplates =
          new ItemTemplateManager(MainHost.Instance.ScopedTemplateContentReadController).GetItemTemplateNames(
            _article.StyleName,
            false);
        // A null result from the manager leaves the list empty. The image variant passes true as
        // the second argument where this one passes false.
        itemTemplates?.ForEach(name => extendedComboBox1.Properties.Items.Add(name));

        // Rebuilding always leaves the control unmodified, whatever IsModified was before.
        IsModified = false;
      }
    }

    public event EventHandler ValueChanged;

    /// <summary>
    /// Order of notification: ValueChanged listeners first, then the UI refresh, then
    /// EditControlValueChanged.
    /// </summary>
    protected void OnValueChanged(EventArgs args)
    {
      ValueChanged?.Invoke(this, args);

      PerformUpdateUI();
      notifyEditControlValueChanged();
    }

    /// <summary>
    /// The UI is refreshed again here after OnValueChanged has already refreshed it.
    /// </summary>
    private void extendedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      OnValueChanged(EventArgs.Empty);

      PerformUpdateUI();
    }

    /// <summary>
    /// Wired to TextChanged, so text changes take the same path as selection changes.
    /// </summary>
    private void extendedComboBox1_TextUpdate(object sender, EventArgs e)
    {
      OnValueChanged(EventArgs.Empty);

      PerformUpdateUI();
    }

    private void ItemTemplateSelectUserControl_Load(object sender, EventArgs e)
    {
      if (!DesignModeHelper.IsDesignMode)
      {
        PerformUpdateUI();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.extendedComboBox1 = new MyComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // extendedComboBox1
      // 
      this.extendedComboBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                                                       | AnchorStyles.Right)));
      this.extendedComboBox1.CueText = null;
      this.extendedComboBox1.Location = new System.Drawing.Point(0, 0);
      this.extendedComboBox1.Name = "extendedComboBox1";
      this.extendedComboBox1.Properties.AllowFocused = false;
      this.extendedComboBox1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F,
        System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.extendedComboBox1.Properties.Appearance.Options.UseFont = true;
      this.extendedComboBox1.Properties.AutoHeight = false;
      this.extendedComboBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.extendedComboBox1.Properties.DropDownRows = 20;
      this.extendedComboBox1.Properties.NullValuePrompt = null;
      this.extendedComboBox1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.extendedComboBox1.Size = new System.Drawing.Size(100, 30);
      this.extendedComboBox1.TabIndex = 0;
      this.extendedComboBox1.SelectedIndexChanged += new System.EventHandler(this.extendedComboBox1_SelectedIndexChanged);
      this.extendedComboBox1.TextChanged += new System.EventHandler(this.extendedComboBox1_TextUpdate);
      // 
      // Appearance
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular,
        System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.extendedComboBox1);
      this.MaximumSize = new System.Drawing.Size(2048, 30);
      this.MinimumSize = new System.Drawing.Size(100, 30);
      this.Name = "ItemTemplateSelectUserControl";
      this.Size = new System.Drawing.Size(100, 30);
      this.Load += new System.EventHandler(this.ItemTemplateSelectUserControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.extendedComboBox1.Properties)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    private WebArticle _article;
    private IContainer components = null;
    private bool _everFilled;
    private MyComboBoxEdit extendedComboBox1;
  }
}
