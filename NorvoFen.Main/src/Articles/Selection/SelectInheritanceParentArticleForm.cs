/*
 * Modal dialog that lists the articles on one page and area that can serve as an inheritance
 * parent, and hands back the one the user picks. Initialize fetches the candidates from
 * ArticleInheritanceHelper and binds them, each in a Wrapper, to a single-column grid. Each
 * Wrapper renders its article as HTML, which a read-only rich-text editor attached on Load
 * displays. Selection, focus and double-click events all lead to PerformUpdateUI, whose DoUpdateUI
 * override enables OK only for exactly one selected row. After the dialog closes with OK, the
 * caller reads SelectedItem.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraRichEdit;
using MoreLinq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomPanel;

#endregion

namespace NorvoFen.Main.Articles.Selection
{
  public class SelectInheritanceParentArticleForm
    : DevExpressXtraFormBase
  {
    #region Fields

    /// <summary>
    /// Page and area name passed to Initialize and used to query the candidate articles.
    /// </summary>
    private string _areaName;
    private WebPage _page;
    private IContainer components;
    private FormBottomPanel formBottomPanel1;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
    private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
    private MyPanelControl panelControl1;
    private MyGridControl pageItemsGridControl;
    private MyGridView pageItemsGridView;
    private GridColumn nameGridColumn;
    #endregion
    public SelectInheritanceParentArticleForm()
    {
      InitializeComponent();
      if (!DesignMode)
      {
        // The grid view's own setup is skipped in the designer and runs only at runtime.
        pageItemsGridView.Init();
      }
    }

    #region Public Members

    /// <summary>
    /// True only after Initialize has bound a non-empty Wrapper array. It is false before
    /// Initialize, or when no candidate article was found.
    /// </summary>
    public bool Has => pageItemsGridControl.DataSource is Wrapper[] wrappers &&
                       wrappers.Length != 0;

    /// <summary>
    /// Returns the article of the first selected row, or null when no row is selected. DoUpdateUI
    /// keeps OK disabled unless exactly one row is selected.
    /// </summary>
    public WebArticle SelectedItem
    {
      get
      {
        if (pageItemsGridView.SelectedRowsCount > 0)
        {
          var row = pageItemsGridView.GetSelectedRows()[0];
          var wrapper = (Wrapper) pageItemsGridView.GetRow(row);
          return wrapper.Article;
        }
        return null;
      }
    }


    public void Initialize(WebPage page, string areaName)
    {
      _page = page;
      _areaName = areaName;
      var tmp = ArticleInheritanceHelper.GetPossibleArticlesToEntailFromOnPage(_page, _areaName);
      var tmp2 = tmp.Select(item => new Wrapper(item))
                    .ToList();
      // The data source is stored as an array because Has tests for Wrapper[]. Binding the list
      // itself would make Has report false.
      pageItemsGridControl.DataSource = tmp2.ToArray();
    }

    #endregion

    #region Event Handlers

    private void SelectInheritanceParentPageItemForm_Load(object sender, EventArgs e)
    {
      CenterToParent();
      // An HTML rich-text editor renders the markup built by Wrapper.Name. Auto height together
      // with the view's RowAutoHeight lets rows grow to fit multi-line entries.
      var richEditItem =
        new RepositoryItemRichTextEdit
        {
          ReadOnly = true,
          AutoHeight = true,
          DocumentFormat = DocumentFormat.Html
        };
      pageItemsGridControl.RepositoryItems.Add(richEditItem);
      nameGridColumn.ColumnEdit = richEditItem;
      InitiallyFillLists();
      FillItemToControls();
      PerformUpdateUI();
    }

    /// <summary>
    /// Does nothing in the designer, while the application is exiting, or when the UI-update
    /// controller rejects the request.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      if (false == DesignMode &&
          false == MainHost.Instance.IsExiting &&
          UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);
        var oneIsSelected = pageItemsGridView.SelectedRowsCount == 1;
        buttonOK.Enabled = oneIsSelected;
      }
    }

    private void pageItemsGridView_SelectionChanged(object sender,
                                                    DevExpress.Data.SelectionChangedEventArgs e)
    {
      PerformUpdateUI();
    }

    private void pageItemsGridView_FocusedRowChanged(object sender,
                                                     DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      PerformUpdateUI();
    }

    /// <summary>
    /// The OK button's DialogResult already closes the dialog with OK, so the click needs no code.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // do nothing
    }

    private void pageItemsGridView_DoubleClick(object sender, EventArgs e)
    {
      // Refreshes the UI first so that buttonOK.Enabled reflects the current selection before it
      // is checked.
      PerformUpdateUI();
      if (buttonOK.Enabled)
      {
        buttonOK.PerformClick();
      }
    }

    #endregion

    #region Private Implementation

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Designer support

    #region Wrapper

    /// <summary>
    /// Grid row object whose Name property is the bound column's text.
    /// </summary>
    private class Wrapper
    {
      #region Constructors

      public Wrapper(WebArticle article)
      {
        Article = article;
      }


      #endregion

      #region Public fields

      public WebArticle Article { get; }

      #endregion

      #region Properties

      /// <summary>
      /// Builds HTML in three parts: the bold name, then the excerpt, then italic info text. Each
      /// part is added only if it is present, and a blank-line break is added only before a part
      /// that follows earlier content. A null article yields an empty string.
      /// </summary>
      public string Name
      {
        get
        {
          var sb = new StringBuilder();

          if (Article != null)
          {
            if (false == string.IsNullOrEmpty(Article.Name))
            {
              sb.AppendFormat("<b>{0}</b>", Article.Name);
            }

            var excerpt = Article?.Excerpt;
            if (false == string.IsNullOrWhiteSpace(excerpt))
            {
              if (sb.Length > 0)
              {
                sb.Append("<br><br>");
              }

              sb.Append(excerpt);
            }

            var infoText = InfoTextHelper.MakeInfoText(Article);
            if (false == string.IsNullOrEmpty(infoText))
            {
              if (sb.Length > 0)
              {
                sb.Append("<br><br>");
              }
              // The disabled text colour is written as a hex value; for example, R=128, G=128,
              // B=128 gives "#808080".
              var disabledTextcolor = SkinHelper.DisabledTextColor;
              sb.AppendFormat("<i><font color=\"#{0:X2}{1:X2}{2:X2}\">{3}</font></i>",
                              disabledTextcolor.R,
                              disabledTextcolor.G,
                              disabledTextcolor.B,
                              infoText);
            }
          }
          return sb.ToString().Trim();
        }
      }

      #endregion
    }

    #endregion

    /// <summary>
    /// Designer layout. The Name column's FieldName binds each row to Wrapper.Name, and
    /// AcceptButton and CancelButton map Enter and Esc to the OK and Cancel buttons.
    /// </summary>
    private void InitializeComponent()
    {
      formBottomPanel1 = new FormBottomPanel();
      buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
      panelControl1 = new MyPanelControl();
      pageItemsGridControl = new MyGridControl();
      pageItemsGridView = new MyGridView();
      nameGridColumn = new GridColumn();
      formBottomPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) panelControl1)
        .BeginInit();
      panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) pageItemsGridControl)
        .BeginInit();
      ((System.ComponentModel.ISupportInitialize) pageItemsGridView)
        .BeginInit();
      SuspendLayout();
      // 
      // formBottomPanel1
      // 
      formBottomPanel1.Controls.Add(buttonCancel);
      formBottomPanel1.Controls.Add(buttonOK);
      formBottomPanel1.Dock = DockStyle.Bottom;
      formBottomPanel1.Font = new System.Drawing.Font("Segoe UI",
                                                      17F,
                                                      System.Drawing.FontStyle.Regular,
                                                      System.Drawing.GraphicsUnit.Pixel);
      formBottomPanel1.Location = new System.Drawing.Point(0,
                                                           250);
      formBottomPanel1.Name = "formBottomPanel1";
      formBottomPanel1.Size = new System.Drawing.Size(380,
                                                      44);
      formBottomPanel1.TabIndex = 1;
      // 
      // buttonCancel
      // 
      buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold",
                                                             14F,
                                                             System.Drawing.FontStyle.Regular,
                                                             System.Drawing.GraphicsUnit.Pixel);
      buttonCancel.Appearance.Options.UseFont = true;
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Location = new System.Drawing.Point(273,
                                                       8);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new System.Drawing.Size(93,
                                                  28);
      buttonCancel.TabIndex = 1;
      buttonCancel.Text = "Abbrechen";
      buttonCancel.WantDrawFocusRectangle = true;
      // 
      // buttonOK
      // 
      buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold",
                                                         14F,
                                                         System.Drawing.FontStyle.Regular,
                                                         System.Drawing.GraphicsUnit.Pixel);
      buttonOK.Appearance.Options.UseFont = true;
      buttonOK.DialogResult = DialogResult.OK;
      buttonOK.Location = new System.Drawing.Point(175,
                                                   8);
      buttonOK.Name = "buttonOK";
      buttonOK.Size = new System.Drawing.Size(93,
                                              28);
      buttonOK.TabIndex = 0;
      buttonOK.Text = "Einfügen";
      buttonOK.WantDrawFocusRectangle = true;
      buttonOK.Click += buttonOK_Click;
      // 
      // panelControl1
      // 
      panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
      panelControl1.Appearance.Options.UseBackColor = true;
      panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl1.Controls.Add(pageItemsGridControl);
      panelControl1.Dock = DockStyle.Fill;
      panelControl1.Location = new System.Drawing.Point(0,
                                                        0);
      panelControl1.Name = "panelControl1";
      panelControl1.Padding = new Padding(16);
      panelControl1.Size = new System.Drawing.Size(380,
                                                   250);
      panelControl1.TabIndex = 0;
      // 
      // pageItemsGridControl
      // 
      pageItemsGridControl.Dock = DockStyle.Fill;
      pageItemsGridControl.Location = new System.Drawing.Point(16,
                                                               16);
      pageItemsGridControl.MainView = pageItemsGridView;
      pageItemsGridControl.Name = "pageItemsGridControl";
      pageItemsGridControl.Size = new System.Drawing.Size(348,
                                                          218);
      pageItemsGridControl.TabIndex = 0;
      pageItemsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
                                                   {
                                                     pageItemsGridView
                                                   });
      // 
      // pageItemsGridView
      // 
      pageItemsGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI",
                                                                                        13F,
                                                                                        System.Drawing.FontStyle.Regular,
                                                                                        System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI",
                                                                                          13F,
                                                                                          System.Drawing.FontStyle.Regular,
                                                                                          System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI",
                                                                                              13F,
                                                                                              System.Drawing.FontStyle.Regular,
                                                                                              System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI",
                                                                                             13F,
                                                                                             System.Drawing.FontStyle.Regular,
                                                                                             System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI",
                                                                                             13F,
                                                                                             System.Drawing.FontStyle.Regular,
                                                                                             System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI",
                                                                                           13F,
                                                                                           System.Drawing.FontStyle.Regular,
                                                                                           System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI",
                                                                                              13F,
                                                                                              System.Drawing.FontStyle.Regular,
                                                                                              System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI",
                                                                                         13F,
                                                                                         System.Drawing.FontStyle.Regular,
                                                                                         System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI",
                                                                                    13F,
                                                                                    System.Drawing.FontStyle.Regular,
                                                                                    System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI",
                                                                                               13F,
                                                                                               System.Drawing.FontStyle.Regular,
                                                                                               System.Drawing.GraphicsUnit.Pixel);
      pageItemsGridView.Columns.AddRange(new[]
                                         {
                                           nameGridColumn
                                         });
      pageItemsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      pageItemsGridView.GridControl = pageItemsGridControl;
      pageItemsGridView.Name = "pageItemsGridView";
      pageItemsGridView.OptionsBehavior.Editable = false;
      pageItemsGridView.OptionsCustomization.AllowColumnMoving = false;
      pageItemsGridView.OptionsCustomization.AllowFilter = false;
      pageItemsGridView.OptionsCustomization.AllowGroup = false;
      pageItemsGridView.OptionsCustomization.AllowQuickHideColumns = false;
      pageItemsGridView
                       .OptionsSelection
                       .EnableAppearanceFocusedCell = false;
      pageItemsGridView
                       .OptionsSelection
                       .UseIndicatorForSelection = false;
      pageItemsGridView
                       .OptionsView
                       .EnableAppearanceEvenRow = true;
      pageItemsGridView
                       .OptionsView
                       .EnableAppearanceOddRow = true;
      pageItemsGridView.OptionsView.RowAutoHeight = true;
      pageItemsGridView.OptionsView.ShowColumnHeaders = false;
      pageItemsGridView.OptionsView.ShowGroupPanel = false;
      pageItemsGridView
                       .OptionsView
                       .ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
      pageItemsGridView.OptionsView.ShowIndicator = false;
      pageItemsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
      pageItemsGridView
                       .SelectionChanged +=
        pageItemsGridView_SelectionChanged;
      pageItemsGridView
                       .FocusedRowChanged +=
        pageItemsGridView_FocusedRowChanged;
      pageItemsGridView.DoubleClick += pageItemsGridView_DoubleClick;
      // 
      // nameGridColumn
      // 
      nameGridColumn.Caption = "Name";
      nameGridColumn.FieldName = "Name";
      nameGridColumn.Name = "nameGridColumn";
      nameGridColumn.Visible = true;
      nameGridColumn.VisibleIndex = 0;
      nameGridColumn.Width = 282;
      // 
      // SelectInheritanceParentArticleForm
      // 
      AcceptButton = buttonOK;
      Appearance.BackColor = System.Drawing.Color.FromArgb(247,
                                                           247,
                                                           247);
      Appearance.Font = new System.Drawing.Font("Segoe UI",
                                                13F,
                                                System.Drawing.FontStyle.Regular,
                                                System.Drawing.GraphicsUnit.Pixel);
      Appearance.ForeColor = System.Drawing.Color.FromArgb(54,
                                                           59,
                                                           67);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      Appearance.Options.UseForeColor = true;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = buttonCancel;
      ClientSize = new System.Drawing.Size(380,
                                           294);
      Controls.Add(panelControl1);
      Controls.Add(formBottomPanel1);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SelectInheritanceParentArticleForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Artikel auswählen";
      Load += SelectInheritanceParentPageItemForm_Load;
      formBottomPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) panelControl1)
        .EndInit();
      panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) pageItemsGridControl)
        .EndInit();
      ((System.ComponentModel.ISupportInitialize) pageItemsGridView)
        .EndInit();
      ResumeLayout(false);
    }

    #endregion

    #endregion
  }
}
