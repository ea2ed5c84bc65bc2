namespace NorvoFen.Main.UI.PageItems.Common
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.Windows.Forms;

  using Ralvenor.EnterpriseLibrary.Common;
  using Ralvenor.EnterpriseLibrary.Tools;

  using NorvoFen.Main.Properties;
  using NorvoFen.Main.UI.Html.Advanced;
  using NorvoFen.Main.UI.Html.Simple;
  using NorvoFen.Main.UI.PageItems.DataInputsNew;
  using NorvoFen.Main.UI.PageItems.NonVisuals;
  using NorvoFen.Main.UI.Project.Accounting;
  using NorvoFen.RuntimeBase.App;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
  using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
  using NorvoFen.RuntimeGui.BaseControls;
  using NorvoFen.RuntimeGui.ExtendedControls;
  using NorvoFen.RuntimeGui.ExtendedWebBrowser;
  using NorvoFen.RuntimeGui.MiscControls;
  using ExtendedControls = NorvoFen.RuntimeGui.ExtendedControls;

  using DevExpress.Utils;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;

  [Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
  public class PageItemDynamicDialogPartUserControl : DevExpressXtraUserControlBase, IModifyAware
  {
    [DebuggerDisplay("%T = {_percentageTop}, %B = {_percentageBottom}, %L = {_percentageLeft}, %R = {_percentageRight}, #Lines = {_numberOfLines}")]
    private struct ResizeInformation : ICloneable
    {
      private Control _control;
      private int _numberOfLines;
      private int _percentageLeft;
      private int _percentageTop;
      private int _percentageRight;
      private int _percentageBottom;

      public ResizeInformation(Control control, int percentageLeft, int percentageTop, int percentageRight, int percentageBottom, int numberOfLines)
      {
        this._control = control;
        this._percentageLeft = percentageLeft;
        this._percentageTop = percentageTop;
        this._percentageRight = percentageRight;
        this._percentageBottom = percentageBottom;
        this._numberOfLines = numberOfLines;
      }

      public ResizeInformation(Control control, int percentageLeft, int percentageTop, int percentageRight, int percentageBottom)
      {
        this._control = control;
        this._percentageLeft = percentageLeft;
        this._percentageTop = percentageTop;
        this._percentageRight = percentageRight;
        this._percentageBottom = percentageBottom;
        this._numberOfLines = 1;
      }

      public Control Control { get { return this._control; } }
      public int NumberOfLines { get { return this._numberOfLines; } }
      public int PercentageLeft { get { return this._percentageLeft; } }
      public int PercentageRight { get { return this._percentageRight; } }

      public int PercentageTop { get { return this._percentageTop; } set { this._percentageTop = value; } }
      public int PercentageBottom { get { return this._percentageBottom; } set { this._percentageBottom = value; } }

      #region ICloneable Members

      public object Clone()
      {
        return new ResizeInformation
                 {
                   _control = this._control,
                   _numberOfLines = this._numberOfLines,
                   _percentageLeft = this._percentageLeft,
                   _percentageTop = this._percentageTop,
                   _percentageRight = this._percentageRight,
                   _percentageBottom = this._percentageBottom
                 };
      }

      #endregion
    }

    private class DynamicControlHolder
    {
      private readonly List<Control> _controls = new List<Control>();

      public Control Control
      {
        get
        {
          if (this._controls.Count <= 0)
          {
            return null;
          }
          return this._controls[0];
        }
        set
        {
          if (this._controls.Count <= 0)
          {
            if (value != null)
            {
              this._controls.Add(value);
            }
          }
          else
          {
            this._controls[0] = value;
          }
        }
      }

      public LabelControl Label { get; set; }
      public WebStyleFieldDefinitionBase StyleField { get; set; }
    }

    private const double MySinglelineeditcontrolheight = 21;
    private const double MyControldistancey = 7.0;
    private const double MyControldistancex = 7.0;
    private const double Datetimewidth = 90;
    private const string GlobalAttributePrefix = "global-attribute:";
    private const string PageAttributePrefix = "page-attribute:";

    private bool _insideApplyDesignModeColor;
    private bool _hasEverConnected;
    private readonly List<DynamicControlHolder> _dynamicControlHolders = new List<DynamicControlHolder>();
    private readonly List<ResizeInformation> _resizeInformations = new List<ResizeInformation>();
    private readonly Dictionary<Control, Rectangle> _initialControlBounds = new Dictionary<Control, Rectangle>();
    private readonly NonVisualPageItemCollection _nonVisualItems = new NonVisualPageItemCollection();
    private IDynamicDialogPartOwner _owner;
    private NorvoFen.RuntimeBusinessLogic.Webbing.IDynamicDialogPartProvider _provider;
    private WebStyleBase _style;
    private bool _useLayouting;
    private Size _initialControlSize;
    private int _remainingCY;
    private int _totalNeededWidth;
    private bool _controlsInitialized;
    private bool _isModified;
    private double _multiLineEditControlHeightOfOneLine;
    private bool _hideLabels;
    private IContainer components;

    public PageItemDynamicDialogPartUserControl()
    {
      this.InitializeComponent();
      this.applyDesignModeColor();
    }

    public void Connect(IDynamicDialogPartOwner owner, NorvoFen.RuntimeBusinessLogic.Webbing.IDynamicDialogPartProvider provider)
    {
      this._owner = owner;
      this._provider = provider;
      this._style = provider.ElementStyle;
      this._hasEverConnected = true;
    }

    public void ExchangeControlsData(DataExchangeDirection exchangeDirection)
    {
      this.doExchangeControlsData(exchangeDirection, false);
    }

    public void SetItemTemplateNew()
    {
      this.doExchangeControlsData(DataExchangeDirection.ToControlFromItem, true);
    }

    public void GetItemTemplateNew()
    {
      this.doExchangeControlsData(DataExchangeDirection.FromControlToItem, true);
    }

    private void doExchangeControlsData(DataExchangeDirection exchangeDirection, bool onlyArticleStyle)
    {
      try
      {
        foreach (var holder in this._dynamicControlHolders)
        {
          if (holder != null)
          {
            if (!onlyArticleStyle && holder.Control is ImageEnterUserControlNew)
            {
              var imageEnter = (ImageEnterUserControlNew) holder.Control;
              var fieldImageSelect = (WebStyleFieldDefinitionImageSelect) holder.StyleField;

              if (!this._controlsInitialized)
              {
                imageEnter.FilterCategory = fieldImageSelect.FilterCategory;
                imageEnter.FilterName = fieldImageSelect.FilterName;
              }

              var igsv = (Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue) holder.Control;
              if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
              {
                this._provider.ElementValues[holder.StyleField.Name] = checkValidateValue(igsv.ControlValue, holder.StyleField);
              }
              else
              {
                igsv.ControlValue = this._provider.ElementValues[holder.StyleField.Name];
              }
            }
            else if (!onlyArticleStyle && holder.Control is FileEnterUserControlNew)
            {
              var fileEnter = (FileEnterUserControlNew)holder.Control;
              var fileSelect = (WebStyleFieldDefinitionFileSelect)holder.StyleField;

              if (!this._controlsInitialized)
              {
                fileEnter.FilterCategory = fileSelect.FilterCategory;
                fileEnter.FilterName = fileSelect.FilterName;
              }

              var igsv = (Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue)holder.Control;
              if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
              {
                this._provider.ElementValues[holder.StyleField.Name] = checkValidateValue(igsv.ControlValue, holder.StyleField);
              }
              else
              {
                igsv.ControlValue = this._provider.ElementValues[holder.StyleField.Name];
              }
            }
            else if (holder.Control is ItemTemplateSelectUserControlNew)
            {
              var igsv = (Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue)holder.Control;
              if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
              {
                ((WebArticle)this._owner.PageItemToEdit).ItemTemplateName = (string)igsv.ControlValue;
              }
              else
              {
                igsv.ControlValue = ((WebArticle)this._owner.PageItemToEdit).ItemTemplateName;
              }
            }
            else if (!onlyArticleStyle && holder.Control is PageItemSelectUserControlNew)
            {
              var igsv = (Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue)holder.Control;
              if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
              {
                this._provider.ElementValues[holder.StyleField.Name] = checkValidateValue(igsv.ControlValue, holder.StyleField);
              }
              else
              {
                igsv.ControlValue = this._provider.ElementValues[holder.StyleField.Name];
              }
            }
            else if (!onlyArticleStyle && holder.Control is UrlEnterUserControlNew)
            {
              var urlEnter = (UrlEnterUserControlNew)holder.Control;
              var fieldUrlSelect = (WebStyleFieldDefinitionUrlSelect)holder.StyleField;

              if (!this._controlsInitialized)
              {
                urlEnter.CanEnterGenericUrl = fieldUrlSelect.CanEnterGenericUrl;
                urlEnter.CanEnterLinkTarget = fieldUrlSelect.CanEnterLinkTarget;
                urlEnter.CanSelectFileAssets = fieldUrlSelect.CanSelectFileAssets;
                urlEnter.CanSelectLinkAssets = fieldUrlSelect.CanSelectLinkAssets;
                urlEnter.CanSelectPageItems = fieldUrlSelect.CanSelectPageItems;
                urlEnter.CanSelectPages = fieldUrlSelect.CanSelectPages;
                urlEnter.FilterCategory = fieldUrlSelect.FilterCategory;
                urlEnter.FilterName = fieldUrlSelect.FilterName;
              }
              if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
              {
                this._provider.ElementValues[holder.StyleField.Name] = checkValidateValue(urlEnter.Url, fieldUrlSelect);
                this._provider.ElementValues[holder.StyleField.Name + "_target"] = urlEnter.Target;
                this._provider.ElementValues[holder.StyleField.Name + "_nofollow"] = urlEnter.NoFollow;
              }
              else
              {
                urlEnter.Url = this._provider.ElementValues[holder.StyleField.Name] as string;
                urlEnter.Target = this._provider.ElementValues[holder.StyleField.Name + "_target"] as string;
                urlEnter.NoFollow = ConvertHelper.ToBoolean(this._provider.ElementValues[holder.StyleField.Name + "_nofollow"]);
              }
            }
            else if (!onlyArticleStyle && holder.StyleField is WebStyleFieldDefinitionAnnotation)
            {
              var annotation = (WebStyleFieldDefinitionAnnotation) holder.StyleField;
              var igsv = (Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue)holder.Control;
              igsv.ControlValue = annotation.Text;
            }
            else if (!onlyArticleStyle && holder.StyleField is WebStyleFieldDefinitionHtmlAnnotation)
            {
              var annotation = (WebStyleFieldDefinitionHtmlAnnotation) holder.StyleField;
              var igsv = (Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue)holder.Control;
              igsv.ControlValue = annotation.GetText(this._owner.Page);
            }
            else if (!onlyArticleStyle && holder.StyleField is WebStyleFieldDefinitionWebBrowser)
            {
              WebStyleFieldDefinitionWebBrowser wfdwb = (WebStyleFieldDefinitionWebBrowser)holder.StyleField;
              if (wfdwb.SendOnlineModuleEvents)
              {
                WebBrowserUserControl wbuc = (WebBrowserUserControl) holder.Control;
                if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
                {
                  wbuc.WebBrowser.SafeInvokeScript("FromControl", new object[] {});
                }
              }
            }
            else if (!onlyArticleStyle && holder.Control is Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue)
            {
              var igsv = (Ralvenor.EnterpriseLibrary.Windows.Common.IGetSetValue) holder.Control;
              if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
              {
                if (string.IsNullOrEmpty(holder.StyleField.Name))
                {
                  this._provider.ElementValues[holder.StyleField.Name] = string.Empty;
                }
                else
                {
                  this._provider.ElementValues[holder.StyleField.Name] = checkValidateValue(igsv.ControlValue, holder.StyleField);
                }
              }
              else
              {
                igsv.ControlValue = string.IsNullOrEmpty(holder.StyleField.Name) ? string.Empty : this._provider.ElementValues[holder.StyleField.Name];
              }
            }
            else if (!onlyArticleStyle && holder.Control is IGetSetValueArray)
            {
              var igsv = (IGetSetValueArray) holder.Control;
              if (exchangeDirection == DataExchangeDirection.ToControlFromItem)
              {
                igsv.GetValues(this._provider.ElementValues);
              }
              else
              {
                igsv.SetValues(this._provider.ElementValues);
              }
            }
          }
        }
        if (!onlyArticleStyle)
        {
          foreach (var nonVisual in this._nonVisualItems)
          {
            nonVisual.ExchangeControlData(exchangeDirection);
          }
        }
      }
      finally
      {
        this._controlsInitialized = true;
      }
    }

    public bool HasEverConnected { get { return this._hasEverConnected; } }

    public bool HideLabels
    {
      get { return this._hideLabels; }
      set { this._hideLabels = value; }
    }

    private void createControls()
    {
      double y = 0;

      Size labelSize;
      if (this._hideLabels)
      {
        labelSize = Size.Empty;
      }
      else
      {
        labelSize = getWidestLabelSize(":");

        int olw = this._owner.WidestLabelWidth;
        if (labelSize.Width < olw)
        {
          labelSize.Width = olw;
        }
        else
        {
          this._owner.WidestLabelWidth = labelSize.Width;
        }
      }

      double globalControlWidth = this.Width - labelSize.Width;

      double multiLineControlCount, multiLineControlHeightInLinesSum, singleLineControlCount, singleLineControlHeightInLinesSum;
      countMultiLineAndSingleLineControls(out multiLineControlCount, out multiLineControlHeightInLinesSum, out singleLineControlCount, out singleLineControlHeightInLinesSum);

      this._multiLineEditControlHeightOfOneLine = calculateHeightOfOneMultiLineEditLine(multiLineControlCount, multiLineControlHeightInLinesSum, singleLineControlCount, singleLineControlHeightInLinesSum);

      double currentMultiLineControlCount = -1;

      bool followingYReposition = false;
      double maximumControlWidth = globalControlWidth;
      bool needLabelSpace = false;
      if (this._style != null && this._style.FieldDefinitions != null)
      {
        foreach (var fieldDefinition in this._style.FieldDefinitions)
        {
          needLabelSpace |= !fieldDefinition.OccupyLabelSpace;

          var holder = new DynamicControlHolder();
          this._dynamicControlHolders.Add(holder);

          holder.StyleField = fieldDefinition;

          if (!this._hideLabels && hasLabel(fieldDefinition))
          {
            holder.Label = new LabelControl();
            this.Controls.Add(holder.Label);
            holder.Label.Text = fieldDefinition.Label + ":";
            holder.Label.Padding = new Padding(0);
            holder.Label.Margin = new Padding(0);
            holder.Label.AutoSize = true;
            if (isMultiLine(fieldDefinition))
            {
              holder.Label.Left = 0;
              holder.Label.Top = (int)y;
            }
            else
            {
              holder.Label.Left = 0;
              holder.Label.Top = (int)(y + (MySinglelineeditcontrolheight - labelSize.Height) / 2);
            }

            double temp = (currentMultiLineControlCount+1) * (100 / multiLineControlCount);
            this._resizeInformations.Add(new ResizeInformation(holder.Label, 0, (int)temp, 0, (int)temp));
          }

          if (fieldDefinition.FieldType == StyleFieldType.SoapCall)
          {
            var nonVisual = new NonVisualPageItemSoapCall(this._provider.PageItem.WebProject, fieldDefinition);
            this._nonVisualItems.Add(nonVisual);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.SingleLine)
          {
            var fieldSingleLine = (WebStyleFieldDefinitionSingleLine)fieldDefinition;

            var control = new ExtendedControls.ExtendedTextBox();
            if (fieldSingleLine.IsPassword)
            {
              control.Properties.PasswordChar = '●';
            }
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.MultiLineCooked || fieldDefinition.FieldType == StyleFieldType.MultiLineRaw)
          {
            var control = new ExtendedControls.ExtendedMemoEdit();
            control.Properties.AcceptsReturn = true;
            control.Properties.HideSelection = false;
            control.Properties.WordWrap = true;
            control.Properties.ScrollBars = ScrollBars.Vertical;
            addMultiLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, globalControlWidth, multiLineControlCount);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.MultiLineSimple)
          {
            var simpleHtmlEditor = new SimpleHtmlEditorUserControl();
            this.bindScriptValueProvider(simpleHtmlEditor.WebBrowser);
            addMultiLineControl(fieldDefinition, simpleHtmlEditor, holder, 0, ref y, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, globalControlWidth, multiLineControlCount);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.MultiLineAdvanced)
          {
            var advancedHtmlEditor = new AdvancedHtmlEditorUserControl();
            this.bindScriptValueProvider(advancedHtmlEditor.WebBrowser);
            addMultiLineControl(fieldDefinition, advancedHtmlEditor, holder, 0, ref y, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, globalControlWidth, multiLineControlCount);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.CheckBox)
          {
            var control = new ExtendedControls.ExtendedCheckBox{Text = fieldDefinition.Label};
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.LinkLabel)
          {
            var fieldLinkLabel = (WebStyleFieldDefinitionLinkLabel)fieldDefinition;
            var linkLabel = new ExtendedControls.ExtendedLinkLabel();
            linkLabel.EditValue = fieldLinkLabel.Title;
            linkLabel.Tag = fieldLinkLabel.Url;
            linkLabel.AutoSize = true;
            linkLabel.TabStop = true;
            HyperLinkEdit control = linkLabel;
            control.Properties.Appearance.BackColor = Color.Transparent;
            control.Properties.Appearance.Options.UseBackColor = true;
            control.BorderStyle = BorderStyles.NoBorder;
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.WebBrowser)
          {
            var fieldBrowser = (WebStyleFieldDefinitionWebBrowser)fieldDefinition;
            var browser = new WebBrowserUserControl();
            bindScriptValueProvider(browser.WebBrowser);
            browser.WebBrowser.Url = fieldBrowser.InitialUri;
            browser.TabStop = true;
            addMultiLineControl(fieldDefinition, browser, holder, 0, ref y, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, globalControlWidth, multiLineControlCount);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.SyntaxColoringEditor)
          {
            var syntaxColoringEditor = new SyntaxColoringEditorControl {TabStop = true};
            addMultiLineControl(fieldDefinition, syntaxColoringEditor, holder, 0, ref y, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, globalControlWidth, multiLineControlCount);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.ExplanationText)
          {
            var fieldText = fieldDefinition;
            var control = new ExtendedControls.ExtendedLabel();
            this.Controls.Add(control);
            holder.Control = control;

            double cy = Math.Max(1, fieldText.Height) * calcOneLineHeight(fieldDefinition);

            double realControlWidth = fieldText.Width == 0 ? fieldDefinition.OccupyLabelSpace ? this.Width : globalControlWidth : fieldText.Width;
            maximumControlWidth = Math.Max(maximumControlWidth, realControlWidth);

            if (fieldText.Height > 1)
            {
              control.AutoSizeMode = LabelAutoSizeMode.None;
              control.Padding = new Padding(0);
              control.Margin = new Padding(0);
              control.Appearance.Options.UseTextOptions = true;
              control.Appearance.TextOptions.VAlignment = VertAlignment.Top;
              control.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            }
            else
            {
              control.AutoSizeMode = LabelAutoSizeMode.None;
              control.Padding = new Padding(0);
              control.Margin = new Padding(0);
            }

            adjustControlDimensions(
              control,
              (int)(0 + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width)),
              (int)y,
              (int)(0 + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width) + realControlWidth),
              (int)(y + cy));
            y += cy + calcControlYDistance(fieldDefinition);

            if (followingYReposition)
            {
              this._resizeInformations.Add(new ResizeInformation(control, 0, 100, (fieldText.Width == 0 ? 100 : 0), 100));
            }
            else
            {
              this._resizeInformations.Add(new ResizeInformation(control, 0, 0, (fieldText.Width == 0 ? 100 : 0), 0));
            }
          }
          else if (fieldDefinition.FieldType == StyleFieldType.ExplanationHtmlText)
          {
            var fieldText = fieldDefinition;
            var control = new ExtendedControls.ExtendedHtmlLabel() {
              BackColor = Color.Transparent,
              Padding = new Padding(0,0,0,0),
              Margin = new Padding(0,0,0,0)
            };
            control.SizeChanged += delegate(object sender, EventArgs args)
            {
              var uc = ((ExtendedControls.ExtendedHtmlLabel)sender);
              var text = uc.Text;
              uc.Text = string.Empty;
              uc.Text = text;
            };

            this.Controls.Add(control);
            holder.Control = control;

            double cy = Math.Max(1, fieldText.Height) * calcOneLineHeight(fieldDefinition);

            double realControlWidth = fieldText.Width == 0 ? fieldDefinition.OccupyLabelSpace ? this.Width : globalControlWidth : fieldText.Width;
            maximumControlWidth = Math.Max(maximumControlWidth, realControlWidth);

            if (fieldText.Height > 1)
            {
              control.AutoSize = false;
              control.Padding = new Padding(0);
              control.Margin = new Padding(0);
            }
            else
            {
              control.AutoSize = false;
              control.Padding = new Padding(0);
              control.Margin = new Padding(0);
            }

            adjustControlDimensions(
              control,
              (int)(0 + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width)),
              (int)y,
              (int)(0 + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width) + realControlWidth),
              (int)(y + cy));
            y += cy + calcControlYDistance(fieldDefinition);

            if (followingYReposition)
            {
              this._resizeInformations.Add(new ResizeInformation(control, 0, 100, (fieldText.Width == 0 ? 100 : 0), 100));
            }
            else
            {
              this._resizeInformations.Add(new ResizeInformation(control, 0, 0, (fieldText.Width == 0 ? 100 : 0), 0));
            }
          }
          else if (fieldDefinition.FieldType == StyleFieldType.SingleLineUpDown)
          {
            var control = new ExtendedControls.ExtendedNumericUpDown();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.ImageCategorySelect)
          {
            var control = new ImageCategoryEnterUserControlNew();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.ItemTemplateSelect)
          {
            var control = new ItemTemplateSelectUserControlNew((WebArticle)this._owner.PageItemToEdit);
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.FormAsset)
          {
            var control = new FormAssetEnterUserControlNew();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.DateTime)
          {
            var control = new ExtendedControls.ExtendedDateTimePicker();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, Datetimewidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.List)
          {
            var control = new ExtendedControls.ExtendedComboBoxNew {Properties = { TextEditStyle = TextEditStyles.HideTextEditor}};
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.ImageSelect)
          {
            var control = new ImageEnterUserControlNew();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.FileSelect)
          {
            var control = new FileEnterUserControlNew();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.UrlSelect)
          {
            var control = new UrlEnterUserControlNew();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.PageItemSelect)
          {
            var control = new PageItemSelectUserControlNew();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.UserSelect)
          {
            var control = new UserSelectUserControlNew();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if(fieldDefinition.FieldType == StyleFieldType.ColorSelect)
          {
            var control = new ColorSelectUserControlNew();
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if(fieldDefinition.FieldType == StyleFieldType.UserGroupSelect)
          {
              var control = new UserGroupSelectControlNew();
              addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else if (fieldDefinition.FieldType == StyleFieldType.Line)
          {
            var fieldLine = (WebStyleFieldDefinitionLine)fieldDefinition;
            double cy = Math.Max(2, fieldLine.Height) * 2 * calcControlYDistance(fieldDefinition);

            double realControlWidth = fieldLine.Width == 0 ? fieldDefinition.OccupyLabelSpace ? this.Width : globalControlWidth : fieldLine.Width;
            maximumControlWidth = Math.Max(maximumControlWidth, realControlWidth);

            Control control;
            if (fieldLine.ShowLine)
            {
              var illuc = new LineUserControl();
              this.Controls.Add(illuc);
              holder.Control = illuc;

              control = illuc;
              adjustControlDimensions(
                illuc,
                0,
                (int)(y + (cy / 2)),
                (int)(0 + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width) + realControlWidth),
                (int)(y + (cy / 2) + 2));
            }
            else
            {
              control = null;
            }
            y += cy + calcControlYDistance(fieldDefinition);

            if (followingYReposition)
            {
              this._resizeInformations.Add(new ResizeInformation(control, 0, 100, 100, 100));
            }
            else
            {
              this._resizeInformations.Add(new ResizeInformation(control, 0, 0, 100, 0));
            }
          }
          else if (fieldDefinition.FieldType == StyleFieldType.ArticleOverview)
          {
            var control = new WebArticleOverviewConfigureUserControlNew();
            control.Initialize((WebStyleFieldDefinitionWebArticleOverview) fieldDefinition);
            addSingleLineControl(fieldDefinition, control, holder, 0, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, globalControlWidth);
          }
          else
          {
            throw new ApplicationException(String.Format("Unknown web style element type: {0}.", fieldDefinition.FieldType));
          }
        }
      }
      this._remainingCY = this.Height - (int)(y - MyControldistancey);
      this._totalNeededWidth = (int)((needLabelSpace ? labelSize.Width : 0) + maximumControlWidth);
    }

    private void bindScriptValueProvider(ExtendedWebBrowserControl control)
    {
      control.ScriptValueGet += this.webBrowser_ScriptValueGet;
      control.ScriptValueSet += this.webBrowser_ScriptValueSet;
    }

    private static void adjustControlDimensions(Control control, int left, int top, int right, int bottom)
    {
      control.Left = left;
      control.Top = top;
      control.Width = right - left;
      control.Height = bottom - top;
    }

    private static void adjustControlDimensionsDuringLayout(Control control, int left, int top, int width, int height)
    {
      control.Left = left;
      control.Top = top;
      control.Width = width;
      control.Height = height;
    }

    private static void adjustControlDimensionsDuringLayout(Control control, int left, int width)
    {
      control.Left = left;
      control.Width = width;
    }

    private void initializeControls()
    {
      foreach (var holder in this._dynamicControlHolders)
      {
        if (holder != null)
        {
          if (holder.StyleField.FieldType == StyleFieldType.MultiLineSimple)
          {
            var simpleHtmlEditor = (SimpleHtmlEditorUserControl)holder.Control;
            if (this._provider.PageItem != null)
            {
              var pageItDefEl = this._provider.PageItem;
              var vers = ((WebPage)pageItDefEl.Page.ProjectFolder);
              string language2ToUse = vers.Language2ForSpellChecking;

              simpleHtmlEditor.Language2 = language2ToUse;
            }
          }
          else if (holder.StyleField.FieldType == StyleFieldType.MultiLineAdvanced)
          {
            var advancedHtmlEditor = (AdvancedHtmlEditorUserControl)holder.Control;
            if (this._provider.PageItem != null)
            {
              var pageItDefEl = this._provider.PageItem;
              var vers = ((WebPage)pageItDefEl.Page.ProjectFolder);
              string language2ToUse = vers.Language2ForSpellChecking;

              advancedHtmlEditor.Language2 = language2ToUse;
            }
          }
          else if (holder.StyleField.FieldType == StyleFieldType.SingleLineUpDown)
          {
            var fieldSingleLineUpDown = (WebStyleFieldDefinitionSingleLineUpDown)holder.StyleField;
            var control = (ExtendedNumericUpDown)holder.Control;

            control.Properties.MinValue = fieldSingleLineUpDown.MinimumValue;
            control.Properties.MaxValue = fieldSingleLineUpDown.MaximumValue;
          }
          else if (holder.StyleField.FieldType == StyleFieldType.List)
          {
            var fieldList = (WebStyleFieldDefinitionList)holder.StyleField;
            var control = (ExtendedComboBoxNew)holder.Control;
            foreach (string value in fieldList.Values)
            {
              control.Properties.Items.Add(value);
            }
          }
        }
      }
      foreach (var nonVisual in this._nonVisualItems)
      {
        nonVisual.Initialize();
      }
    }

    private void makeControlsResizeable()
    {
      int totalLineRange = 0;
      foreach (var ri in this._resizeInformations)
      {
        if (ri.NumberOfLines > 1)
        {
          totalLineRange += ri.NumberOfLines;
        }
      }

      int heightRange = 0;
      for (int i = 0; i < this._resizeInformations.Count; i++)
      {
        var ri = this._resizeInformations[i];
        ri.PercentageTop = heightRange;
        if (ri.NumberOfLines > 1)
        {
          heightRange += (int)(100 * ri.NumberOfLines / (double)totalLineRange);
        }
        ri.PercentageBottom = heightRange;
        this._resizeInformations[i] = ri;
      }

      this._initialControlSize = this.Size;
      this._useLayouting = true;

      this.initiallyStoreControlBounds();
    }

    private Size getWidestLabelSize(string addAfter)
    {
      var s = new Size { Width = 0, Height = 0};
      if (this._style != null && this._style.FieldDefinitions != null)
      {
        foreach (var fieldDefinition in this._style.FieldDefinitions)
        {
          if (hasLabel(fieldDefinition))
          {
            var smaller = TextRenderer.MeasureText(fieldDefinition.Label + addAfter, this.Font);
            s.Width = Math.Max(smaller.Width, s.Width);
            s.Height = Math.Max(smaller.Height, s.Height);
          }
        }
      }

      return s;
    }

    private double calculateHeightOfOneMultiLineEditLine(
      double multiLineControlCount, 
      double multiLineControlHeightInLinesSum,
      double singleLineControlCount,
      double singleLineControlHeightInLinesSum)
    {
      if (multiLineControlHeightInLinesSum <= 0)
      {
        return MySinglelineeditcontrolheight;
      }
      
      // we only need to check for the visible total remaining space... so we use the
      // current height
      double availableCY = this.Height;

      // first subtract the pure control space
      availableCY -= (multiLineControlCount+singleLineControlCount-1) * MyControldistancey;

      // now subtract the area needed for one-liners
      availableCY -= singleLineControlHeightInLinesSum * MySinglelineeditcontrolheight;

      // now generate how many pixels each multi line editcontrol gets
      double myResult = availableCY / multiLineControlHeightInLinesSum;

      return Math.Max(myResult, MySinglelineeditcontrolheight);
    }

    private static bool hasLabel(WebStyleFieldDefinitionBase fieldDefinition)
    {
      return fieldDefinition != null &&
             !string.IsNullOrEmpty(fieldDefinition.Label) &&
             !fieldDefinition.HideLabel &&
             !fieldDefinition.IsNonVisual &&
             fieldDefinition.FieldType != StyleFieldType.Line &&
             fieldDefinition.FieldType != StyleFieldType.CheckBox &&
             fieldDefinition.FieldType != StyleFieldType.LinkLabel &&
             fieldDefinition.FieldType != StyleFieldType.ExplanationText &&
             fieldDefinition.FieldType != StyleFieldType.ExplanationHtmlText;
    }

    private static bool isMultiLine(WebStyleFieldDefinitionBase fieldDefinition)
    {
      return fieldDefinition != null &&
             !fieldDefinition.IsNonVisual &&
             !string.IsNullOrEmpty(fieldDefinition.Label) &&
             !fieldDefinition.TreatAsSingleLine &&
             fieldDefinition.FieldType != StyleFieldType.Line &&
             fieldDefinition.FieldType != StyleFieldType.ExplanationText &&
             fieldDefinition.FieldType != StyleFieldType.ExplanationHtmlText &&
             fieldDefinition is WebStyleFieldDefinitionMultiLineBase;
    }

    private void countMultiLineAndSingleLineControls(out double multiLineControlCount, out double multiLineControlHeightInLinesSum, out double singleLineControlCount, out double singleLineControlHeightInLinesSum)
    {
      multiLineControlCount = 0;
      multiLineControlHeightInLinesSum = 0;
      singleLineControlCount = 0;
      singleLineControlHeightInLinesSum = 0;

      if (this._style != null && this._style.FieldDefinitions != null)
      {
        foreach (var fieldDefinition in this._style.FieldDefinitions)
                {
                    if (!fieldDefinition.IsInvisible && !fieldDefinition.IsNonVisual)
                    {
                        if (isMultiLine(fieldDefinition) 
                          || fieldDefinition.FieldType == StyleFieldType.ExplanationText
                          || fieldDefinition.FieldType == StyleFieldType.ExplanationHtmlText)
                        {
                            if (!fieldDefinition.TreatAsSingleLine)
                            {
                                multiLineControlCount++;
                                multiLineControlHeightInLinesSum += fieldDefinition.Height;
                                continue;
                            }
                        }
                        singleLineControlCount++;
                        singleLineControlHeightInLinesSum += fieldDefinition.Height;
                    }
                }
      }
    }

    private void resizeRemaining()
    {
      if (this._remainingCY < 0)
      {
        if (this._style.UseOverflowYScrolling && this._style.OverflowYValue > 0)
        {
          int restH;

          switch (this._style.OverflowYValueType)
          {
            case WebStyleBase.OverflowYType.FixedPixels:
              restH = this._style.OverflowYValue;
              break;

            case WebStyleBase.OverflowYType.PercentageOfWorkingArea:
              restH = (int)(SystemInformation.WorkingArea.Size.Height * (this._style.OverflowYValue / 100.0));
              break;

            default:
              throw new ArgumentOutOfRangeException();
          }

          this.makeControllsSmallerRightForScrollbar();
          this.AutoScroll = true;
          this._owner.OwnerForm.Height = restH;
        }
        else
        {
          this._owner.OwnerForm.Height += -this._remainingCY;
        }
      }
    }

    private void makeControllsSmallerRightForScrollbar()
    {
      // scroll bar
      int sbW = SystemInformation.VerticalScrollBarWidth;

      double rightBorder = this.Width - (sbW + MyControldistancex);

      foreach (Control control in this.Controls)
      {
        if (control.Right >= rightBorder)
        {
          control.Width = (int)(rightBorder - control.Left);
        }
      }
    }

    private static object checkValidateValue(object value, WebStyleFieldDefinitionBase type)
    {
      string val = ConvertHelper.ToString(value);

      if (string.IsNullOrEmpty(val) && type.IsRequired)
      {
        throw new ValidationException(String.Format(Resources.Str_UIPageItems_YouMustEnterAValueInTheField, type.Label));
      }
      if (!string.IsNullOrEmpty(type.ValidationExpression))
      {
        System.Text.RegularExpressions.Regex sr;
        if (string.IsNullOrEmpty(type.ValidationFlags))
        {
          sr = new System.Text.RegularExpressions.Regex(type.ValidationExpression, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
        else
        {
          sr = new System.Text.RegularExpressions.Regex(type.ValidationExpression, StringHelper.ConvertRXOptionsFromString(type.ValidationFlags));
        }
        if (val != null && !sr.IsMatch(val))
        {
          if (string.IsNullOrEmpty(type.ValidationHelpText))
          {
            throw new ValidationException(String.Format(Resources.Str_UIPageItems_YouMustEnterACorrectValueInTheField, type.Label));
          }
          throw new ValidationException(String.Format(Resources.Str_UIPageItems_YouMustEnterACorrectValueInTheField1, type.Label, type.ValidationHelpText));
        }
      }

      return value;
    }

    private void applyDesignModeColor()
    {
      if (!this._insideApplyDesignModeColor)
      {
        this._insideApplyDesignModeColor = true;
        try
        {
          this.BackColor = this.DesignMode ? SystemColors.ControlDark : Color.Transparent;
        }
        finally
        {
          this._insideApplyDesignModeColor = false;
        }
      }
    }

    #region OnLayout

    protected override void OnLayout(LayoutEventArgs e)
    {
      base.OnLayout(e);

      this.applyLayout(false);
    }

    private void applyLayout(bool force)
    {
      if (force || this._useLayouting)
      {
        if (force || this.Width != this._initialControlSize.Width 
          || this.Height != this._initialControlSize.Height)
        {
          double deltaW = this.Width - this._initialControlSize.Width;
          double deltaH = this.Height - this._initialControlSize.Height;

          this.SuspendLayout();
          foreach (ResizeInformation ri in this._resizeInformations)
          {
            Control control = ri.Control;
            if (control != null)
            {
              var initialRec = this._initialControlBounds[control];

              control.SuspendLayout();

              double percentLeft = ri.PercentageLeft / 100d;
              double percentTop = ri.PercentageTop / 100d;
              double percentRight = ri.PercentageRight / 100d;
              double percentBottom = ri.PercentageBottom / 100d;

              int left = (int)(initialRec.Left + percentLeft * deltaW);
              int top = (int)(initialRec.Top + percentTop * deltaH);
              int right = (int)(initialRec.Right + percentRight * deltaW);
              int bottom = (int)(initialRec.Bottom + percentBottom * deltaH);

              int width = right - left;
              int height = bottom - top;

              width = Math.Max(width, initialRec.Width);
              height = Math.Max(height, initialRec.Height);

              if (this.AutoScroll)
              {
                adjustControlDimensionsDuringLayout(control, left, width);
              }
              else
              {
                adjustControlDimensionsDuringLayout(control, left, top, width, height);
              }

              control.ResumeLayout();
            }
          }
          this.ResumeLayout(false);
        }
      }
    }

    #endregion
    #region Helper Methods

    private void initiallyStoreControlBounds()
    {
      foreach (var holder in this._dynamicControlHolders)
      {
        if (holder.Label != null)
        {
          this._initialControlBounds[holder.Label] = holder.Label.Bounds;
        }
        if (holder.Control != null)
        {
          this._initialControlBounds[holder.Control] = holder.Control.Bounds;
        }
      }
    }

    private void addSingleLineControl(
      WebStyleFieldDefinitionBase fieldDefinition,
      Control control,
      DynamicControlHolder dynamicControlHolder,
      double x, ref double y, ref double maximumControlWidth, ref bool followingYReposition,
      Size labelSize,
      double controlWidth)
    {
      double cy = Math.Max(1, fieldDefinition.Height);

      this.Controls.Add(control);
      dynamicControlHolder.Control = control;

      double realControlWidth = fieldDefinition.Width == 0 ? fieldDefinition.OccupyLabelSpace ? this.Width : controlWidth : fieldDefinition.Width;
      maximumControlWidth = Math.Max(maximumControlWidth, realControlWidth);

      adjustControlDimensions(
        control,
        (int)(x + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width)),
        (int)y,
        (int)(x + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width) + realControlWidth),
        (int)(y + calcOneLineHeight(fieldDefinition) * cy));
      y += (calcOneLineHeight(fieldDefinition) * cy) + calcControlYDistance(fieldDefinition);

      if (followingYReposition)
      {
        this._resizeInformations.Add(new ResizeInformation(control, 0, 100, (fieldDefinition.Width == 0 ? 100 : 0), 100));
      }
      else
      {
        this._resizeInformations.Add(new ResizeInformation(control, 0, 0, (fieldDefinition.Width == 0 ? 100 : 0), 0));
      }
      if (fieldDefinition.IsInvisible)
      {
        control.Visible = false;
      }
    }

    private void addMultiLineControl(
      WebStyleFieldDefinitionBase fieldDefinition,
      Control control,
      DynamicControlHolder dynamicControlHolder,
      double x, ref double y, ref double maximumControlWidth, ref double currentMultiLineControlCount, ref bool followingYReposition,
      Size labelSize,
      double controlWidth, double multiLineControlCount)
    {
      if (isMultiLine(fieldDefinition))
      {
        this.Controls.Add(control);
        dynamicControlHolder.Control = control;

        double cy = Math.Max(1, fieldDefinition.Height) * this._multiLineEditControlHeightOfOneLine;

        double realControlWidth = fieldDefinition.Width == 0 ? fieldDefinition.OccupyLabelSpace ? this.Width : controlWidth : fieldDefinition.Width;
        maximumControlWidth = Math.Max(maximumControlWidth, realControlWidth);
        
        adjustControlDimensions(
          control,
          (int)(x + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width)),
          (int)y,
          (int)(x + (fieldDefinition.OccupyLabelSpace ? 0 : labelSize.Width) + realControlWidth),
          (int)(y + cy));
        followingYReposition = true;

        currentMultiLineControlCount++;

        y += cy + calcControlYDistance(fieldDefinition);

        double temp1 = (currentMultiLineControlCount)*(100/multiLineControlCount);
        double temp2 = (currentMultiLineControlCount+1)*(100/multiLineControlCount);
        this._resizeInformations.Add(new ResizeInformation(control, 0, (int)temp1, (fieldDefinition.Width == 0 ? 100 : 0), (int)temp2, (int) fieldDefinition.Height));
        
        if (fieldDefinition.IsInvisible)
        {
          control.Visible = false;
        }
      }
      else
      {
        this.addSingleLineControl(fieldDefinition, control, dynamicControlHolder, x, ref y, ref maximumControlWidth, ref followingYReposition,
                                  labelSize, controlWidth);
      }
    }

    private void initializeAll()
    {
      if (!this.DesignMode)
      {
        this.createControls();
        this.initializeControls();
        this.resizeRemaining();
        this.makeControlsResizeable();
      }
    }

    private static double calcOneLineHeight(WebStyleFieldDefinitionBase fieldDefinition)
    {
      if (!fieldDefinition.TreatHeightAsPixel)
      {
        return MySinglelineeditcontrolheight;
      }
      else
      {
        return 1;
      }
    }

    private static double calcControlYDistance(WebStyleFieldDefinitionBase fieldDefinition)
    {
      if (!fieldDefinition.TreatHeightAsPixel)
      {
        return MyControldistancey;
      }
      else
      {
        return 0;
      }
    }

    #endregion

    #region IModifyAware Members

    public bool IsModified
    {
      get
      {
        if (this._isModified)
        {
          return true;
        }
        if (this._dynamicControlHolders == null)
        {
          return false;
        }
        foreach (var holder in this._dynamicControlHolders)
        {
          if (holder.Control is IModifyAware && (holder.Control as IModifyAware).IsModified)
          {
            return true;
          }
        }
        return false;
      }
      set
      {
        this._isModified = value;
        if (!this._isModified)
        {
          if (this._dynamicControlHolders != null)
          {
            foreach (var holder in this._dynamicControlHolders)
            {
              if (holder.Control is IModifyAware)
              {
                (holder.Control as IModifyAware).IsModified = value;
              }
            }
          }
        }
      }
    }
    #endregion

    #region Event handling

    #region OnLoad

    private void pageItemDynamicDialogPartUserControl_Load(object sender, EventArgs e)
    {
      if (!this.DesignMode)
      {
        this.initializeAll();
        this.IsModified = false;
        this._owner.OwnerForm.Shown += new EventHandler(ownerForm_Shown);
      }
    }

    private void ownerForm_Shown(object sender, EventArgs e)
    {
      this.applyLayout(true);
    }

    #endregion
    #region OnBackColorChanged

    private void pageItemDynamicDialogPartUserControl_BackColorChanged(object sender, EventArgs e)
    {
      this.applyDesignModeColor();
    }

    #endregion

    private void webBrowser_ScriptValueSet(object sender, ScriptValueSetEventArgs e)
    {
      if (e.Key == "notify:IsValid")
      {
        if (e.Value != "true")
        {
          if (e.Value == "false")
          {
            throw new ValidationException();
          }
          throw new ValidationException(e.Value);
        }
        return;
      }
      else if (e.Key == "cmd:ShowLoginForm")
      {
        using (OnlineModulesLoginForm oll = new OnlineModulesLoginForm())
        {
          DialogResult dr = oll.ShowDialog(this);
          if (dr == DialogResult.Cancel)
          {
            var f = this.FindForm();
            if (f != null)
              f.Close();
            return;
          }
        }
        return;
      }
      else if (e.Key == "ZPOnlineLoggedInUserToken" || e.Key.StartsWith("::"))
      {
        this._provider.PageItem.WebProject.Settings.DynamicSettings[e.Key] = e.Value;
        return;
      }
      else if (e.Key.StartsWith(GlobalAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
      {
        string attributeName = e.Key.Substring(GlobalAttributePrefix.Length);
        this._provider.PageItem.WebProject.AttributeManager.SetGlobalAttribute(attributeName, e.Value);
        return;
      }
      else if (e.Key.StartsWith(PageAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
      {
        string attributeName = e.Key.Substring(PageAttributePrefix.Length);
        this._provider.PageItem.WebProject.AttributeManager.SetPageAttribute(this._provider.PageItem.Page, attributeName, e.Value);
        return;
      }
      else if (e.Key == "PageItem.Name")
      {
        this._provider.PageItem.Name = e.Value;
        return;
      }

      this._provider.PageItem.DynamicSettings[e.Key] = e.Value;

      WebArticle article = this._provider.PageItem as WebArticle;
      if (article != null)
      {
        article.Values[e.Key] = e.Value;
      }
    }

    private void webBrowser_ScriptValueGet(object sender, ScriptValueGetEventArgs e)
    {
      if (e.Key == "ZPOnlineLoggedInUserToken" || e.Key.StartsWith("::"))
      {
        e.Value = ConvertHelper.ToString(this._provider.PageItem.WebProject.Settings.DynamicSettings[e.Key]);
        return;
      }
      else if (e.Key.StartsWith(GlobalAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
      {
        string attributeName = e.Key.Substring(GlobalAttributePrefix.Length);
        e.Value = this._provider.PageItem.WebProject.AttributeManager.GetGlobalAttribute(attributeName);
        return;
      }
      else if (e.Key.StartsWith(PageAttributePrefix, StringComparison.InvariantCultureIgnoreCase))
      {
        string attributeName = e.Key.Substring(PageAttributePrefix.Length);
        e.Value = this._provider.PageItem.WebProject.AttributeManager.GetPageAttribute(this._provider.PageItem.Page, attributeName);
        return;
      }
      else if (e.Key == "Project.Name")
      {
        e.Value = this._provider.PageItem.WebProject.Settings.Title;
        return;
      }
      else if (e.Key == "PageItem.Name")
      {
        e.Value = this._provider.PageItem.Name;
        return;
      }
      else if (e.Key == "PageItem.ObjectID")
      {
        e.Value = this._provider.PageItem.ObjectID;
        return;
      }
      else if (e.Key == "PageItem.ID")
      {
        e.Value = Convert.ToString(this._provider.PageItem.ID);
        return;
      }

      e.Value = ConvertHelper.ToString(this._provider.PageItem.DynamicSettings[e.Key]);
      if (string.IsNullOrEmpty(e.Value))
      {
          WebArticle article = this._provider.PageItem as WebArticle;
          if (article != null)
          {
            e.Value = ConvertHelper.ToString(article.Values[e.Key]);
          }
      }
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Margin = new Padding(0);
      this.Name = "PageItemDynamicDialogPartUserControl";
      this.Size = new Size(135, 36);
      this.Load += new EventHandler(this.pageItemDynamicDialogPartUserControl_Load);
      this.BackColorChanged += new EventHandler(this.pageItemDynamicDialogPartUserControl_BackColorChanged);
      this.ResumeLayout(false);
    }
  }
}
