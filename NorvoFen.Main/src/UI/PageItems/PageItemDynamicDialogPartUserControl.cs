/*
 * Builds labelled input controls from the connected provider's element style, keeps their values
 * in step with the provider's value dictionary, and stretches them as the panel resizes. Connect
 * must run before Load. Load runs createControls, initializeControls, resizeRemaining and
 * makeControlsResizeable in that order, and each reads the owner, provider or style that Connect
 * stores. Each created control is tracked in a holder and in a list of resize rules. OnLayout and
 * the owner form's Shown event replay those rules against bounds stored once after creation.
 * ExchangeControlsData moves values either way and validates outgoing ones, while embedded
 * browsers reach project, page and item settings through the script value handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using NorvoFen.Main.UI.Html;
using NorvoFen.Main.UI.Html.Advanced;
using NorvoFen.Main.UI.Html.Simple;
using NorvoFen.Main.UI.PageItems.DataInputs;
using NorvoFen.Main.UI.PageItems.NonVisuals;
using NorvoFen.Main.UI.Web;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI;
using NorvoFen.RuntimeGui.UI.Extended;
using NorvoFen.RuntimeGui.UI.ExtendedWebBrowser;
using NorvoFen.Main.Properties;
using System.Text.RegularExpressions;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Controls;


namespace NorvoFen.Main.UI.PageItems
{
    ///<summary>
    ///<para xml:lang="en">
    /// Implements a user control which holds a set of dynamically created sub user controls.
    ///</para>
    ///<para xml:lang="de">
    /// Implementiert ein Benutzer-Steuerelement, das diverse dynamisch erstellte Benutzer-Steuerelemente hält.
    ///</para>
    ///</summary>
    public partial class PageItemDynamicDialogPartUserControl : UserControlBase, IModifyAware
    {
        /// <summary>
        /// Pixel height of one single-line row. Field heights given in lines are multiplied by it
        /// unless the field treats its height as pixels, so a field with Height 2 becomes 2 × 21 =
        /// 42 pixels tall.
        /// </summary>
        private const double _MY_SINGLELINEEDITCONTROLHEIGHT = 21;
        /// <summary>
        /// Vertical gap in pixels added after each control; pixel-height fields get no gap. The
        /// final height sum takes it back once, because the last control also received it.
        /// </summary>
        private const double _MY_CONTROLDISTANCEY = 7;
        /// <summary>
        /// Horizontal margin kept to the right of controls when they are narrowed to leave room for
        /// a vertical scroll bar.
        /// </summary>
        private const double _MY_CONTROLDISTANCEX = 7;
        /// <summary>
        /// Fixed pixel width passed instead of the computed column width for date fields, so a date
        /// picker with Width 0 is 90 pixels wide.
        /// </summary>
        private const double _DATETIMEWIDTH = 90;
        /// <summary>
        /// Script keys starting with this prefix, compared without regard to case, address
        /// project-wide attributes; the prefix is cut off to get the attribute name.
        /// </summary>
        private const string _GLOBAL_ATTRIBUTE_PREFIX = "global-attribute:";
        /// <summary>
        /// Script keys with this prefix address attributes of the page that holds the current item;
        /// for example "page-attribute:Color" yields the attribute name "Color".
        /// </summary>
        private const string _PAGE_ATTRIBUTE_PREFIX = "page-attribute:";

        /// <summary>
        /// Stops applyDesignModeColor from re-entering itself. The BackColor it sets raises
        /// BackColorChanged, and that handler calls it again.
        /// </summary>
        private bool _insideApplyDesignModeColor;
        /// <summary>
        /// Supplies the shared widest-label width, the item template combo box, and the form that
        /// is enlarged or given a scroll height.
        /// </summary>
        private IDynamicDialogPartOwner _owner;
        /// <summary>
        /// Source of the page item and of the name-keyed value dictionary that ExchangeControlsData
        /// fills and reads.
        /// </summary>
        private IDynamicDialogPartProvider _provider;
        /// <summary>
        /// Element style captured in Connect; its field definitions drive every control, and a null
        /// style or a null list yields an empty panel.
        /// </summary>
        private WebStyleBase _style;
        /// <summary>
        /// Set only at the end of makeControlsResizeable. Until then OnLayout changes nothing; only
        /// a forced layout repositions controls.
        /// </summary>
        private bool _useLayouting;
        /// <summary>
        /// Panel size when the bounds were stored. applyLayout spreads the difference between the
        /// current size and this one across the controls.
        /// </summary>
        private Size _initialControlSize;
        /// <summary>
        /// Pixels left below the last control after creation. It is negative when the fields need
        /// more height than the panel has, which makes resizeRemaining act.
        /// </summary>
        private int _remainingCY;
        /// <summary>
        /// Label column width plus the widest control width met during creation.
        /// </summary>
        private int _totalNeededWidth;
        /// <summary>
        /// False until the first ExchangeControlsData call ends, whether or not it throws. Picker
        /// filters and URL options are copied into their controls only while it is false.
        /// </summary>
        private bool _controlsInitialized;
        /// <summary>
        /// Own modification flag behind IsModified; Load resets it to false once the controls are
        /// built.
        /// </summary>
        private bool _isModified;
        /// <summary>
        /// Height in pixels of each line of a multi-line field. It is computed once in
        /// createControls, so all multi-line fields share the height left after single-line rows
        /// and gaps.
        /// </summary>
        private double _multiLineEditControlHeightOfOneLine;


        /// <summary>
        /// One holder per field definition, in definition order, including fields that produce no
        /// visible control; exchange and initialization walk this list.
        /// </summary>
        private readonly List<DynamicControlHolder> _dynamicControlHolders = new List<DynamicControlHolder>();
        /// <summary>
        /// Non-visual items created for form-component fields; they are initialized and exchange
        /// data after the visible controls.
        /// </summary>
        private readonly NonVisualPageItemCollection _nonVisualItems = new NonVisualPageItemCollection();
        /// <summary>
        /// Resize rules in creation order. The order matters because makeControlsResizeable hands
        /// out vertical shares by walking the list top to bottom.
        /// </summary>
        private readonly List<ResizeInformation> _resizeInformations = new List<ResizeInformation>();
        /// <summary>
        /// Bounds of every label and control, captured once after layout setup. applyLayout always
        /// starts from these rather than from current bounds, so repeated resizes do not add up
        /// rounding.
        /// </summary>
        private readonly Dictionary<Control, Rectangle> _initialControlBounds = new Dictionary<Control, Rectangle>();


        ///<summary>
        ///<para xml:lang="en">
        /// Instantiates a new <see cref="PageItemDynamicDialogPartUserControl" />.
        ///</para>
        ///<para xml:lang="de">
        /// Instanziiert ein neues <see cref="PageItemDynamicDialogPartUserControl" />.
        ///</para>
        ///</summary>
        public PageItemDynamicDialogPartUserControl()
        {
            // Designer setup runs first, so setting the colour below already raises
            // BackColorChanged into its handler; the re-entrance guard keeps that from looping.
            InitializeComponent();
            applyDesignModeColor();
        }


        ///<summary>
        ///<para xml:lang="en">
        /// Connects this dynamic content control with its owner and the associated provider.
        ///</para>
        ///<para xml:lang="de">
        /// Verbindet dieses dynamische Inhalts-Steuerelement mit seinem Besitzer und dem zugehörigen Anbieter.
        ///</para>
        ///</summary>
        ///<param name="owner">
        ///<para xml:lang="en">The owner of this control.</para>
        ///<para xml:lang="de">Der Besitzer dieses Steuerelements.</para>
        ///</param>
        ///<param name="provider">
        ///<para xml:lang="en">The associated provider.</para>
        ///<para xml:lang="de">Der zugehörige Anbieter.</para>
        ///</param>
        public void Connect(IDynamicDialogPartOwner owner, IDynamicDialogPartProvider provider)
        {
            // Only stores references. Controls are built later in the Load handler from whatever
            // is stored here at that moment.
            _owner = owner;
            _provider = provider;
            // The style is read once here; a later change to the provider's ElementStyle is not
            // picked up by this panel.
            _style = provider.ElementStyle;
            // Stays true once set; nothing in this class clears it.
            HasEverConnected = true;
        }


        ///<summary>
        ///<para xml:lang="en">
        /// This method is used to exchange the data between this control and the associated
        /// provider.
        ///</para>
        ///<para xml:lang="de">
        /// Diese Methode dient dazu, die Daten zwischen diesem Steuerelement und dem damit
        /// verbundenen Anbieter auszutauschen.
        ///</para>
        ///</summary>
        ///<param name="exchangeDirection">
        ///<para xml:lang="en">The exchange direction.</para>
        ///<para xml:lang="de">Die Austauschrichtung.</para>
        ///</param>
        public void ExchangeControlsData(DataExchangeDirection exchangeDirection)
        {
            // Values move between each holder's control and _provider.ElementValues, keyed by the
            // field name. Outgoing values pass through checkValidateValue, which throws
            // ValidationException at the first failing field, so fields after it are not written
            // back.
            try
            {
                foreach (DynamicControlHolder dynamicControlHolder in _dynamicControlHolders)
                {
                    if (dynamicControlHolder != null)
                    {
                        // Image pickers get the filter from the image-select definition on the
                        // first exchange only. The cast assumes every ImageEnterUserControl was
                        // created for an image-select field.
                        if (dynamicControlHolder.Control is ImageEnterUserControl)
                        {
                            ImageEnterUserControl imageEnterUserControl = (ImageEnterUserControl)dynamicControlHolder.Control;
                            WebStyleFieldDefinitionImageSelect fieldDefinition = (WebStyleFieldDefinitionImageSelect)dynamicControlHolder.StyleField;
                            if (!_controlsInitialized)
                            {
                                imageEnterUserControl.FilterCategory = fieldDefinition.FilterCategory;
                                imageEnterUserControl.FilterName = fieldDefinition.FilterName;
                            }
                            IGetSetValue getSetValue = ((IGetSetValue)(dynamicControlHolder.Control));
                            if (exchangeDirection == DataExchangeDirection.GetFromControl)
                            {
                                // Outgoing direction: the validated control value replaces the
                                // dictionary entry under the field name.
                                _provider.ElementValues[dynamicControlHolder.StyleField.Name] =
                                    checkValidateValue(getSetValue.ControlValue, dynamicControlHolder.StyleField);
                            }
                            else
                            {
                                // Incoming direction: the dictionary value for the field name is
                                // pushed into the control as it is.
                                getSetValue.ControlValue = _provider.ElementValues[dynamicControlHolder.StyleField.Name];
                            }
                        }
                        // File pickers follow the same pattern, using the filter of the
                        // file-select definition.
                        if (dynamicControlHolder.Control is FileEnterUserControl)
                        {
                            FileEnterUserControl fileEnterUserControl = (FileEnterUserControl)dynamicControlHolder.Control;
                            WebStyleFieldDefinitionFileSelect fieldDefinition = (WebStyleFieldDefinitionFileSelect)dynamicControlHolder.StyleField;
                            if (!_controlsInitialized)
                            {
                                fileEnterUserControl.FilterCategory = fieldDefinition.FilterCategory;
                                fileEnterUserControl.FilterName = fieldDefinition.FilterName;
                            }
                            IGetSetValue getSetValue = ((IGetSetValue)(dynamicControlHolder.Control));
                            if (exchangeDirection == DataExchangeDirection.GetFromControl)
                            {
                                _provider.ElementValues[dynamicControlHolder.StyleField.Name] =
                                    checkValidateValue(getSetValue.ControlValue, dynamicControlHolder.StyleField);
                            }
                            else
                            {
                                getSetValue.ControlValue = _provider.ElementValues[dynamicControlHolder.StyleField.Name];
                            }
                        }
                        // From here the checks form one else-if chain, so a holder enters at most
                        // one of the following branches.
                        if (dynamicControlHolder.Control is PageItemSelectUserControl)
                        {
                            IGetSetValue getSetValue = ((IGetSetValue)(dynamicControlHolder.Control));
                            if (exchangeDirection == DataExchangeDirection.GetFromControl)
                            {
                                _provider.ElementValues[dynamicControlHolder.StyleField.Name] =
                                    checkValidateValue(getSetValue.ControlValue, dynamicControlHolder.StyleField);
                            }
                            else
                            {
                                getSetValue.ControlValue = _provider.ElementValues[dynamicControlHolder.StyleField.Name];
                            }
                        }
                        else if (dynamicControlHolder.Control is UrlEnterUserControl)
                        {
                            // URL pickers receive their allowed link kinds and filter only on the
                            // first exchange, while _controlsInitialized is still false.
                            UrlEnterUserControl urlEnterUserControl = (UrlEnterUserControl)dynamicControlHolder.Control;
                            WebStyleFieldDefinitionUrlSelect fieldDefinition = (WebStyleFieldDefinitionUrlSelect)dynamicControlHolder.StyleField;
                            if (!_controlsInitialized)
                            {
                                urlEnterUserControl.CanEnterGenericUrl = fieldDefinition.CanEnterGenericUrl;
                                urlEnterUserControl.CanEnterLinkTarget = fieldDefinition.CanEnterLinkTarget;
                                urlEnterUserControl.CanSelectFileAssets = fieldDefinition.CanSelectFileAssets;
                                urlEnterUserControl.CanSelectLinkAssets = fieldDefinition.CanSelectLinkAssets;
                                urlEnterUserControl.CanSelectPageItems = fieldDefinition.CanSelectPageItems;
                                urlEnterUserControl.CanSelectPages = fieldDefinition.CanSelectPages;
                                urlEnterUserControl.FilterCategory = fieldDefinition.FilterCategory;
                                urlEnterUserControl.FilterName = fieldDefinition.FilterName;
                            }
                            if (exchangeDirection == DataExchangeDirection.GetFromControl)
                            {
                                // URL and target are stored as two entries, and only the URL is
                                // validated. A field named "link" writes "link" and "link_target".
                                _provider.ElementValues[dynamicControlHolder.StyleField.Name] =
                                    checkValidateValue(urlEnterUserControl.Url, fieldDefinition);
                                _provider.ElementValues[dynamicControlHolder.StyleField.Name + "_target"] = urlEnterUserControl.Target;
                            }
                            else
                            {
                                // Both entries are read with "as string", so a missing or
                                // non-string value sets the URL or target to null.
                                urlEnterUserControl.Url = _provider.ElementValues[dynamicControlHolder.StyleField.Name] as string;
                                urlEnterUserControl.Target = _provider.ElementValues[dynamicControlHolder.StyleField.Name + "_target"] as string;
                            }
                        }
                        else if (dynamicControlHolder.StyleField is WebStyleFieldDefinitionAnnotation)
                        {
                            // Annotation fields carry fixed text from their definition. It is
                            // written into the control in both directions, and nothing goes back
                            // to the dictionary.
                            WebStyleFieldDefinitionAnnotation fieldDefinition = (WebStyleFieldDefinitionAnnotation)dynamicControlHolder.StyleField;
                            IGetSetValue getSetValue = ((IGetSetValue)(dynamicControlHolder.Control));
                            getSetValue.ControlValue = fieldDefinition.Text;
                        }
                        else if (dynamicControlHolder.StyleField is WebStyleFieldDefinitionHtmlAnnotation)
                        {
                            // HTML annotations are handled the same way as plain annotations.
                            WebStyleFieldDefinitionHtmlAnnotation fieldDefinition = (WebStyleFieldDefinitionHtmlAnnotation)dynamicControlHolder.StyleField;
                            IGetSetValue getSetValue = ((IGetSetValue)(dynamicControlHolder.Control));
                            getSetValue.ControlValue = fieldDefinition.Text;
                        }
                        else if (dynamicControlHolder.StyleField is WebStyleFieldDefinitionWebBrowser)
                        {
                            WebStyleFieldDefinitionWebBrowser fieldDefinition = (WebStyleFieldDefinitionWebBrowser)dynamicControlHolder.StyleField;
                            // Browser fields only take part when the definition asks for online
                            // module events. Reading values from the panel then calls the page
                            // script named FromControl; the other direction does nothing for these
                            // fields.
                            if (fieldDefinition.SendOnlineModuleEvents)
                            {
                                WebBrowserUserControl d = (WebBrowserUserControl)dynamicControlHolder.Control;
                                if (exchangeDirection == DataExchangeDirection.GetFromControl)
                                {
                                    d.WebBrowser.SafeInvokeScript("FromControl");
                                }
                            }
                        }
                        else if (dynamicControlHolder.Control is IGetSetValue)
                        {
                            IGetSetValue getSetValue = ((IGetSetValue)(dynamicControlHolder.Control));
                            if (exchangeDirection == DataExchangeDirection.GetFromControl)
                            {
                                // A field without a name skips validation. Reading stores an empty
                                // string under the empty key, and writing clears the control.
                                if (String.IsNullOrEmpty(dynamicControlHolder.StyleField.Name))
                                {
                                    _provider.ElementValues[dynamicControlHolder.StyleField.Name] = String.Empty;
                                }
                                else
                                {
                                    _provider.ElementValues[dynamicControlHolder.StyleField.Name] =
                                        checkValidateValue(getSetValue.ControlValue, dynamicControlHolder.StyleField);
                                }
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(dynamicControlHolder.StyleField.Name))
                                {
                                    getSetValue.ControlValue = String.Empty;
                                }
                                else
                                {
                                    getSetValue.ControlValue = _provider.ElementValues[dynamicControlHolder.StyleField.Name];
                                }
                            }
                        }
                        else if (dynamicControlHolder.Control is IGetSetValueArray)
                        {
                            // Array-valued controls read or write the whole value dictionary
                            // themselves, so one control may handle several keys.
                            IGetSetValueArray getSetValueArray = ((IGetSetValueArray)(dynamicControlHolder.Control));
                            if (exchangeDirection == DataExchangeDirection.GetFromControl)
                            {
                                getSetValueArray.GetValues(_provider.ElementValues);
                            }
                            else
                            {
                                getSetValueArray.SetValues(_provider.ElementValues);
                            }
                        }
                    }
                }
                // Non-visual items exchange after all visible controls, in the order they were
                // created.
                foreach (NonVisualPageItemBase nonVisualPageItemBase in _nonVisualItems)
                {
                    nonVisualPageItemBase.ExchangeControlData(exchangeDirection);
                }
            }
            finally
            {
                // Set in finally, so a failed validation still marks the one-time option copying
                // as done.
                _controlsInitialized = true;
            }
        }


        ///<summary>
        ///<para xml:lang="en">
        /// Gets a value that indicates whether this object has ever been connected.
        ///</para>
        ///<para xml:lang="de">
        /// Ruft einen Wert ab, der angibt, ob dieses Objekt schon jemals verbunden war.
        ///</para>
        ///</summary>
        public bool HasEverConnected { get; private set; }


        ///<summary>
        ///<para xml:lang="en">
        /// Gets / sets a value that indicates whether the labels are hidden.
        ///</para>
        ///<para xml:lang="de">
        /// Ruft einen Wert ab oder legt ihn fest, der angibt, ob die Beschriftungen ausgeblendet werden.
        ///</para>
        ///</summary>
        public bool HideLabels { get; set; }


        /// <summary>
        /// Lays out every field from top to bottom in one pass, moving a running y position down.
        /// Labels sit in a left column and controls start at the column's right edge. Each control
        /// is added to this panel, to a holder and to _resizeInformations. At the end the method
        /// records the height left over and the total width needed.
        /// </summary>
        private void createControls()
        {
            // Running top edge in pixels, kept as a double so fractional multi-line heights add up
            // and are only truncated when each control is placed.
            double currentControlPosiotnY = 0;

            Size labelSize;
            // With labels hidden the label column has zero size, so controls start at x = 0 and
            // take the full panel width.
            if (HideLabels)
            {
                labelSize = Size.Empty;
            }
            else
            {
                // The widest label text, including the trailing colon, sets the column width so
                // every label fits in front of its control.
                labelSize = getWidestLabelSize(":");

                // The owner's width is read, and written back when this panel's labels are wider.
                // An owner value of 80 with an own width of 95 publishes 95; an owner value of 120
                // widens this column to 120. Panels sharing one owner therefore line up their
                // controls.
                int widestLabelWidth = _owner.WidestLabelWidth;
                if (labelSize.Width < widestLabelWidth)
                {
                    labelSize.Width = widestLabelWidth;
                }
                else
                {
                    _owner.WidestLabelWidth = labelSize.Width;
                }
            }


            // Control column width. A 400-pixel panel with a 120-pixel label column leaves 280
            // pixels for controls of Width 0.
            double controlWidth = Width - labelSize.Width;

            double multiLineControlCount, multiLineControlHeightInLinesSum, singleLineControlCount, singleLineControlHeightInLinesSum;
            // Counting happens before any control exists, because each multi-line row's share of
            // the height depends on all fields together.
            countMultiLineAndSingleLineControls(out multiLineControlCount, out multiLineControlHeightInLinesSum, out singleLineControlCount, out singleLineControlHeightInLinesSum);
            _multiLineEditControlHeightOfOneLine = calculateHeightOfOneMultiLineEditLine(multiLineControlCount, multiLineControlHeightInLinesSum, singleLineControlCount, singleLineControlHeightInLinesSum);

            // Erstelle alle Labels, Editierfelder etc. ...
            double currentMultiLineControlCount = -1;
            // Becomes true after the first multi-line control. Single-line controls placed after
            // it get resize rules that move them down as the panel grows.
            bool followingYReposition = false;
            // Starts at the column width and only grows when a field asks for a wider fixed width.
            double maximumControlWidth = controlWidth;
            if (_style != null && _style.FieldDefinitions != null)
            {
                foreach (WebStyleFieldDefinitionBase fieldDefinition in _style.FieldDefinitions)
                {
                    // A holder is added for every definition before its type is checked, so
                    // form-component and hidden-line fields keep a null Control.
                    DynamicControlHolder dynamicControlHolder = new DynamicControlHolder();
                    _dynamicControlHolders.Add(dynamicControlHolder);
                    dynamicControlHolder.StyleField = fieldDefinition;

                    // The label is created before its control, so the label's resize rule comes
                    // just before the control's in _resizeInformations.
                    if (!HideLabels && hasLabel(fieldDefinition))
                    {
                        dynamicControlHolder.Label = new Label();
                        Controls.Add(dynamicControlHolder.Label);
                        dynamicControlHolder.Label.Text = fieldDefinition.Label + ":";
                        dynamicControlHolder.Label.Padding = new Padding(0);
                        dynamicControlHolder.Label.Margin = new Padding(0);
                        dynamicControlHolder.Label.AutoSize = true;
                        // Multi-line labels align with the top of their control. Single-line
                        // labels are centred in the 21-pixel row, so a 13-pixel label at y 50 gets
                        // top 54.
                        if (isMultiLine(fieldDefinition))
                        {
                            dynamicControlHolder.Label.Left = 0;
                            dynamicControlHolder.Label.Top = (int)currentControlPosiotnY;
                        }
                        else
                        {
                            dynamicControlHolder.Label.Left = 0;
                            dynamicControlHolder.Label.Top = (int)(currentControlPosiotnY + (_MY_SINGLELINEEDITCONTROLHEIGHT - labelSize.Height) / 2);
                        }
                        {
                            // Vertical share based on the number of multi-line controls placed so
                            // far; makeControlsResizeable later overwrites these top and bottom
                            // percentages.
                            double labelPercentage = ((currentMultiLineControlCount + 1) * (100.0 / multiLineControlCount));
                            _resizeInformations.Add(new ResizeInformation(
                                                        dynamicControlHolder.Label,
                                                        0, (int)labelPercentage,
                                                        0, (int)labelPercentage));
                        }
                    }


                    // Form-component fields get no visible control. They become non-visual items
                    // bound to the page item's web project, which assumes the page item is a
                    // WebEntityBase.
                    if (fieldDefinition.FieldType == StyleFieldType.FormComponent)
                    {
                        NonVisualPageItemSoapCall pi = new NonVisualPageItemSoapCall(
                            ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebEntityBase)_provider.PageItem).WebProject,
                            fieldDefinition);
                        _nonVisualItems.Add(pi);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.SingleLine)
                    {
                        // Single-line text fields mask input when the definition marks them as
                        // passwords.
                        WebStyleFieldDefinitionSingleLine wsfSingleLine = (WebStyleFieldDefinitionSingleLine)fieldDefinition;
                        ExtendedTextBox rtfEditor = new ExtendedTextBox
                        {
                            UseSystemPasswordChar = wsfSingleLine.IsPassword,
                        };

                        addSingleLineControl(fieldDefinition, rtfEditor, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.MultiLine ||
                             fieldDefinition.FieldType == StyleFieldType.MultiLineReadOnly)
                    {
                        // Multi-line and read-only multi-line text fields share one editor setup.
                        // addMultiLineControl decides whether the field really gets multi-line
                        // height.
                        ExtendedTextBox rtfEditor = new ExtendedTextBox
                                                        {
                                                            Multiline = true,
                                                            AcceptsReturn = true,
                                                            HideSelection = false,
                                                            WordWrap = true,
                                                            ScrollBars =  ScrollBars.Vertical
                                                        };

                        addMultiLineControl(fieldDefinition, rtfEditor, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, controlWidth, multiLineControlCount);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.Html)
                    {
                        // HTML editors and browser fields are wired to the script value handlers
                        // before placement, so their pages can read and write settings.
                        SimpleHtmlEditorUserControl fad = new SimpleHtmlEditorUserControl();
                        bindScriptValueProvider(fad.WebBrowser);
                        addMultiLineControl(fieldDefinition, fad, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, controlWidth, multiLineControlCount);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.HtmlFull)
                    {
                        AdvancedHtmlEditorUserControl fad = new AdvancedHtmlEditorUserControl();
                        bindScriptValueProvider(fad.WebBrowser);
                        addMultiLineControl(fieldDefinition, fad, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, controlWidth, multiLineControlCount);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.Boolean)
                    {
                        // Check boxes show the field label as their own text, which is why
                        // hasLabel leaves Boolean fields out of the label column.
                        ExtendedCheckBox chkBox = new ExtendedCheckBox
                                                      {
                                                          Text = fieldDefinition.Label
                                                      };

                        addSingleLineControl(fieldDefinition, chkBox, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.Link)
                    {
                        WebStyleFieldDefinitionLinkLabel linkLabelDefinition = (WebStyleFieldDefinitionLinkLabel)fieldDefinition;

                        ExtendedLinkLabel extendedLinkLabel = new ExtendedLinkLabel
                                                                  {
                                                                      Text = linkLabelDefinition.Title
                                                                  };
                        // The whole text is one link whose link data is the definition's URL.
                        extendedLinkLabel.Links.Add(0, extendedLinkLabel.Text.Length, linkLabelDefinition.Url);
                        extendedLinkLabel.AutoSize = true;
                        extendedLinkLabel.TabStop = true;

                        addSingleLineControl(fieldDefinition, extendedLinkLabel, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.WebControl)
                    {
                        WebStyleFieldDefinitionWebBrowser definitionWebBrowser =
                            (WebStyleFieldDefinitionWebBrowser)fieldDefinition;

                        WebBrowserUserControl webBrowser = new WebBrowserUserControl();
                        bindScriptValueProvider(webBrowser.WebBrowser);
                        // Browser fields start at the definition's initial address.
                        webBrowser.WebBrowser.Url = definitionWebBrowser.InitialUri;
                        webBrowser.TabStop = true;

                        addMultiLineControl(fieldDefinition, webBrowser, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, controlWidth, multiLineControlCount);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.SyntaxColoringEditor)
                    {
                        SyntaxColoringEditorControl editor = new SyntaxColoringEditorControl
                        {
                            TabStop = true
                        };

                        addMultiLineControl(fieldDefinition, editor, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref currentMultiLineControlCount, ref followingYReposition, labelSize, controlWidth, multiLineControlCount);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.Label)
                    {
                        // Plain text labels are placed directly rather than through the add
                        // helpers. Their height is the line count (at least 1) times the row
                        // height: Height 3 gives 63 pixels, or 3 pixels when heights are treated
                        // as pixels.
                        WebStyleFieldDefinitionBase labelDefinition = fieldDefinition;
                        Label lbl = new ExtendedLabel();
                        Controls.Add(lbl);
                        dynamicControlHolder.Control = lbl;
                        double controlHeight = Math.Max(1, labelDefinition.Height)*calcOneLineHeight(fieldDefinition);
                        double labelwidth = labelDefinition.Width == 0 ? controlWidth : labelDefinition.Width;
                        // A wider fixed label width raises the maximum used for the total needed
                        // width.
                        maximumControlWidth = Math.Max(maximumControlWidth, labelwidth);

                        // Either branch turns AutoSize off and clears padding and margin, so the
                        // label keeps the box computed below.
                        if (labelDefinition.Height > 1)
                        {
                            lbl.AutoSize = false;
                            lbl.Padding = new Padding(0);
                            lbl.Margin = new Padding(0);
                        }
                        else
                        {
                            lbl.AutoSize = false;
                            lbl.Padding = new Padding(0);
                            lbl.Margin = new Padding(0);
                        }

                        adjustControlDimensions(lbl, (int)(0 + labelSize.Width),
                            (int)currentControlPosiotnY, (int)(0 + labelSize.Width + labelwidth),
                            (int)(currentControlPosiotnY + controlHeight));

                        // y moves down by the label height plus the gap, and the gap is zero for
                        // pixel-height fields.
                        currentControlPosiotnY += (controlHeight + calcControlYDistance(fieldDefinition));

                        // Horizontally, a label of Width 0 stretches with the panel and a fixed
                        // width stays put. The vertical part of the rule is replaced later in
                        // makeControlsResizeable.
                        if (followingYReposition)
                        {
                            _resizeInformations.Add(new ResizeInformation(lbl, 0, 100, labelDefinition.Width == 0 ? 100 : 0, 100));
                        }
                        else
                        {
                            _resizeInformations.Add(new ResizeInformation(lbl, 0, 0, labelDefinition.Width == 0 ? 100 : 0, 0));
                        }
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.HtmlLabel)
                    {
                        WebStyleFieldDefinitionBase labelDefinition = fieldDefinition;
                        ExtendedHtmlLabel lbl = new ExtendedHtmlLabel
                                                    {
                                                        BackColor = Color.Transparent,
                                                        Padding = new Padding(0, 0, 0, 0),
                                                        Margin = new Padding(0, 0, 0, 0)
                                                    };
                        // Whenever the HTML label changes size, its text is cleared and set again,
                        // so the content is applied anew at the new size.
                        lbl.SizeChanged += delegate(object sender, EventArgs args)
                                           {
                                               ExtendedHtmlLabel autoSizedExtendedHtmlLabel = (ExtendedHtmlLabel)sender;
                                               string tmpText = autoSizedExtendedHtmlLabel.Text;
                                               autoSizedExtendedHtmlLabel.Text = string.Empty;
                                               autoSizedExtendedHtmlLabel.Text = tmpText;
                                           };
                        Controls.Add(lbl);
                        dynamicControlHolder.Control = lbl;
                        // HTML labels use the same height, width and resize rules as plain labels
                        // above.
                        double controlHeight = Math.Max(1, labelDefinition.Height) * calcOneLineHeight(fieldDefinition);
                        double labelwidth = labelDefinition.Width == 0 ? controlWidth : labelDefinition.Width;
                        maximumControlWidth = Math.Max(maximumControlWidth, labelwidth);

                        if (labelDefinition.Height > 1)
                        {
                            lbl.AutoSize = false;
                            lbl.Padding = new Padding(0);
                            lbl.Margin = new Padding(0);
                        }
                        else
                        {
                            lbl.AutoSize = false;
                            lbl.Padding = new Padding(0);
                            lbl.Margin = new Padding(0);
                        }

                        adjustControlDimensions(lbl, (int)(0 + labelSize.Width),
                            (int)currentControlPosiotnY, (int)(0 + labelSize.Width + labelwidth),
                            (int)(currentControlPosiotnY + controlHeight));

                        currentControlPosiotnY += (controlHeight + calcControlYDistance(fieldDefinition));

                        if (followingYReposition)
                        {
                            _resizeInformations.Add(new ResizeInformation(lbl, 0, 100, labelDefinition.Width == 0 ? 100 : 0, 100));
                        }
                        else
                        {
                            _resizeInformations.Add(new ResizeInformation(lbl, 0, 0, labelDefinition.Width == 0 ? 100 : 0, 0));
                        }
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.Number)
                    {
                        // Number fields get their range later in initializeControls, once every
                        // control exists.
                        addSingleLineControl(fieldDefinition, new ExtendedNumericUpDown(), dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.FileSelect)
                    {
                        addSingleLineControl(fieldDefinition, new FileEnterUserControl(), dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.ImageSelect)
                    {
                        addSingleLineControl(fieldDefinition, new ImageEnterUserControl(), dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.UrlSelect)
                    {
                        addSingleLineControl(fieldDefinition, new UrlEnterUserControl(), dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.PageItemSelect)
                    {
                        addSingleLineControl(fieldDefinition, new PageItemSelectUserControl(), dynamicControlHolder, 0,
                                             ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition,
                                             labelSize, controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.UserSelect)
                    {
                        addSingleLineControl(fieldDefinition, new UserSelectUserControl(), dynamicControlHolder, 0,
                                             ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition,
                                             labelSize, controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.ColorEditor)
                    {
                        addSingleLineControl(fieldDefinition, new ColorSelectUserControl(), dynamicControlHolder, 0,
                                             ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition,
                                             labelSize, controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.UserGroupSelect)
                    {
                        addSingleLineControl(fieldDefinition, new UserGroupSelectControl(), dynamicControlHolder, 0,
                                             ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition,
                                             labelSize, controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.ItemTemplate)
                    {
                        // The item template picker is built around the owner's combo box, so
                        // Connect must have set _owner first.
                        ItemTemplateSelectUserControl itemTemplateSelectUserControl = new ItemTemplateSelectUserControl(_owner.ItemTemplateComboBox);
                        addSingleLineControl(fieldDefinition, itemTemplateSelectUserControl, dynamicControlHolder, 0,
                                             ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition,
                                             labelSize, controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.FormAssetSelect)
                    {
                        addSingleLineControl(fieldDefinition, new FormAssetEnterUserControl(), dynamicControlHolder, 0,
                                             ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition,
                                             labelSize, controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.Date)
                    {
                        // Date pickers show a short date with a check box and get the fixed
                        // 90-pixel width instead of the column width.
                        ExtendedDateTimePicker extendedDateTimePicker = new ExtendedDateTimePicker();
                        extendedDateTimePicker.Format = DateTimePickerFormat.Short;
                        extendedDateTimePicker.ShowCheckBox = true;
                        addSingleLineControl(fieldDefinition, extendedDateTimePicker, dynamicControlHolder, 0,
                                             ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition,
                                             labelSize, _DATETIMEWIDTH);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.List)
                    {
                        // Lists only allow picking from the definition's values, which
                        // initializeControls adds later.
                        ExtendedComboBox comboBox = new ExtendedComboBox
                                                        {
                                                            DropDownStyle = ComboBoxStyle.DropDownList,
                                                            MaxDropDownItems = 20,
                                                        };

                        addSingleLineControl(fieldDefinition, comboBox, dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.ImageCategorySelect)
                    {
                        addSingleLineControl(fieldDefinition, new ImageCategoryEnterUserControl(), dynamicControlHolder, 0,
                            ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition, labelSize,
                            controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.WebArticleOverview)
                    {
                        WebArticleOverviewConfigureUserControl userControl = new WebArticleOverviewConfigureUserControl();
                        // The overview configuration control is initialized from its definition
                        // before it is placed.
                        userControl.Initialize((WebStyleFieldDefinitionWebArticleOverview)fieldDefinition);
                        addSingleLineControl(fieldDefinition, userControl, dynamicControlHolder, 0,
                                             ref currentControlPosiotnY, ref maximumControlWidth, ref followingYReposition,
                                             labelSize, controlWidth);
                    }
                    else if (fieldDefinition.FieldType == StyleFieldType.Line)
                    {
                        // Line separators get a box max(2, Height) × 2 × the gap tall, so Height 0
                        // gives 2 × 2 × 7 = 28 pixels. Pixel-height fields get 0, because their
                        // gap is zero.
                        WebStyleFieldDefinitionLine lineFieldDefinition = (WebStyleFieldDefinitionLine)fieldDefinition;
                        double controlHeight = Math.Max(2, lineFieldDefinition.Height)*2.0*calcControlYDistance(fieldDefinition);
                        double definedControlWidth = lineFieldDefinition.Width == 0 ? controlWidth : lineFieldDefinition.Width;
                        maximumControlWidth = Math.Max(maximumControlWidth, definedControlWidth);

                        Control lineUserControl;
                        if (lineFieldDefinition.ShowLine)
                        {
                            // The visible line is 2 pixels high and centred in the box. It starts
                            // at x = 0, so it also spans the label column: y 100 with a 28-pixel
                            // box gives top 114 and bottom 116.
                            lineUserControl = new LineUserControl();
                            Controls.Add(lineUserControl);
                            dynamicControlHolder.Control = lineUserControl;

                            // Die Control-Maße anpassen.
                            adjustControlDimensions(lineUserControl, 0,
                                (int)(currentControlPosiotnY + controlHeight / 2), (int)(0 + labelSize.Width + definedControlWidth),
                                (int)(currentControlPosiotnY + controlHeight / 2 + 2));
                        }
                        else
                        {
                            // Without a visible line only vertical space is reserved. The rule
                            // added below then holds a null control, which applyLayout skips.
                            lineUserControl = null;
                        }

                        currentControlPosiotnY += (controlHeight + calcControlYDistance(fieldDefinition));

                        if (followingYReposition)
                        {
                            _resizeInformations.Add(new ResizeInformation(lineUserControl, 0, 100, 100, 100));
                        }
                        else
                        {
                            _resizeInformations.Add(new ResizeInformation(lineUserControl, 0, 0, 100, 0));
                        }
                    }
                    else
                    {
                        // Any field type not handled above stops creation with an exception that
                        // names the type.
                        throw
                            new ApplicationException(
                            String.Format("Unknown web style element type: {0}.",
                            fieldDefinition.FieldType));
                    }
                }
            }
            // The last control also added a 7-pixel gap, which is taken back here. Height 200 with
            // a final y of 247 gives 200 − 240 = −40, so 40 pixels are missing.
            _remainingCY = Height - (int)(currentControlPosiotnY - _MY_CONTROLDISTANCEY);
            // Label column plus the widest control seen, whether that is the column width or a
            // larger fixed width.
            _totalNeededWidth = (int)(labelSize.Width + maximumControlWidth);
        }


        /// <summary>
        /// The same handlers serve every browser in the panel, so all of them resolve keys against
        /// this panel's provider and page item.
        /// </summary>
        private void bindScriptValueProvider(ExtendedWebBrowserControl control)
        {
            control.ScriptValueGet += webBrowser_ScriptValueGet;
            control.ScriptValueSet += webBrowser_ScriptValueSet;
        }


        /// <summary>
        /// Takes edges rather than sizes: width is right − left and height is bottom − top.
        /// </summary>
        private static void adjustControlDimensions(Control control, int left, int top, int right, int bottom)
        {
            control.Left = left;
            control.Top = top;
            control.Width = right - left;
            control.Height = bottom - top;
        }


        /// <summary>
        /// Layout-time variant that takes a size directly, because applyLayout has already computed
        /// width and height.
        /// </summary>
        private static void adjustControlDimensionsDuringLayout(Control control, int left, int top, int width, int height)
        {
            control.Left = left;
            control.Top = top;
            control.Width = width;
            control.Height = height;
        }


        /// <summary>
        /// Variant used while the panel scrolls: only horizontal position and width change, and
        /// each control keeps its top and height.
        /// </summary>
        private static void adjustControlDimensionsDuringLayout(Control control, int left, int width)
        {
            control.Left = left;
            control.Width = width;
        }


        /// <summary>
        /// Runs after createControls so every holder has its control. It applies settings that
        /// depend on the provider or on details of the definitions.
        /// </summary>
        private void initializeControls()
        {
            // Initialisiere alle Webelemente, soweit noetig
            foreach (DynamicControlHolder dynamicControlHolder in _dynamicControlHolders)
            {
                if (dynamicControlHolder != null)
                {
                    // The spell-checking language comes from the item's page, through
                    // Page.ProjectFolder cast to WebPage. Without a page item the editor keeps its
                    // own setting.
                    if (dynamicControlHolder.StyleField.FieldType == StyleFieldType.Html)
                    {
                        SimpleHtmlEditorUserControl editor = (SimpleHtmlEditorUserControl)dynamicControlHolder.Control;
                        if (_provider.PageItem != null)
                        {
                            string language2 = ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages.WebPage)_provider.PageItem.Page.ProjectFolder).Language2ForSpellChecking;
                            editor.Language2 = language2;
                        }
                    }
                    else if (dynamicControlHolder.StyleField.FieldType == StyleFieldType.HtmlFull)
                    {
                        AdvancedHtmlEditorUserControl editor = (AdvancedHtmlEditorUserControl)dynamicControlHolder.Control;
                        if (_provider.PageItem != null)
                        {
                            string language2 = ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages.WebPage)_provider.PageItem.Page.ProjectFolder).Language2ForSpellChecking;
                            editor.Language2 = language2;
                        }
                    }
                    else if (dynamicControlHolder.StyleField.FieldType == StyleFieldType.Number)
                    {
                        // The definition's range is converted to decimal for the numeric control.
                        WebStyleFieldDefinitionSingleLineUpDown fieldDefinition =
                            (WebStyleFieldDefinitionSingleLineUpDown)dynamicControlHolder.StyleField;
                        ExtendedNumericUpDown numericUpDown = ((ExtendedNumericUpDown)(dynamicControlHolder.Control));
                        numericUpDown.Minimum = (decimal)fieldDefinition.MinimumValue;
                        numericUpDown.Maximum = (decimal)fieldDefinition.MaximumValue;
                    }
                    else if (dynamicControlHolder.StyleField.FieldType == StyleFieldType.List)
                    {
                        WebStyleFieldDefinitionList fieldDefinition = (WebStyleFieldDefinitionList)dynamicControlHolder.StyleField;
                        ExtendedComboBox comboBox = ((ExtendedComboBox)(dynamicControlHolder.Control));
                        // Items are added in definition order into the newly created combo box.
                        foreach (string cbItem in fieldDefinition.Values)
                        {
                            comboBox.Items.Add(cbItem);
                        }
                    }
                }
            }
            // Non-visual items are initialized after all visible controls.
            foreach (NonVisualPageItemBase nonVisualPageItemBase in _nonVisualItems)
            {
                nonVisualPageItemBase.Initialize();
            }
        }


        /// <summary>
        /// Recomputes vertical shares so that extra height goes only to controls with more than one
        /// line, in proportion to their line count. Rules with one line get no share and just move
        /// with the controls above them.
        /// </summary>
        private void makeControlsResizeable()
        {
            // Sum of lines over multi-line rules; rules with a single line are left out.
            int numberOfLines = 0;
            foreach (ResizeInformation resizeInformation in _resizeInformations)
            {
                if (resizeInformation.NumberOfLines > 1)
                {
                    numberOfLines += resizeInformation.NumberOfLines;
                }
            }

            int currentLine = 0;
            for (int i = 0; i < _resizeInformations.Count; i++)
            {
                ResizeInformation resizeInformation = _resizeInformations[i];
                // A rule's top is the share used by everything above it, and its bottom adds its
                // own share. Fields of 3 and 2 lines give 0–60 and 60–100, and later single-line
                // controls get 100–100. Integer division can leave a remainder: 2, 2 and 3 lines
                // give 28, 28 and 42, ending at 98.
                resizeInformation.PercentageTop = currentLine;
                if (resizeInformation.NumberOfLines > 1)
                {
                    currentLine += resizeInformation.NumberOfLines * 100 / numberOfLines;
                }
                resizeInformation.PercentageBottom = currentLine;
                // ResizeInformation is a struct, so the changed copy must be written back or the
                // list keeps the old values.
                _resizeInformations[i] = resizeInformation;
            }

            // The size is captured before layouting is switched on, so a layout at this same size
            // changes nothing.
            _initialControlSize = Size;

            _useLayouting = true;
            // Bounds are stored last, after resizeRemaining may have narrowed controls for a
            // scroll bar, so the narrowed bounds become the baseline.
            initiallyStoreControlBounds();
        }


        /// <summary>
        /// Measures each labelled field's text plus the suffix in the panel font. The largest width
        /// and the largest height are kept separately, so they may come from different labels.
        /// </summary>
        private Size getWidestLabelSize(string addAfter)
        {
            Size maximumWidth = new Size(0, 0);
            if (_style != null && _style.FieldDefinitions != null)
            {
                foreach (WebStyleFieldDefinitionBase fieldDefinition in _style.FieldDefinitions)
                {
                    if (hasLabel(fieldDefinition))
                    {
                        Size measureTextSize = TextRenderer.MeasureText(fieldDefinition.Label + addAfter, Font);
                        maximumWidth.Width = Math.Max(measureTextSize.Width, maximumWidth.Width);
                        maximumWidth.Height = Math.Max(measureTextSize.Height, maximumWidth.Height);
                    }
                }
            }
            return maximumWidth;
        }


        private double calculateHeightOfOneMultiLineEditLine(double multiLineControlCount, double multiLineControlHeightInLinesSum, double singleLineControlCount, double singleLineControlHeightInLinesSum)
        {
            // With no multi-line lines a line is simply one single-line row.
            if (multiLineControlHeightInLinesSum <= 0)
            {
                return _MY_SINGLELINEEDITCONTROLHEIGHT;
            }
            else
            {
                // Divides the height left after gaps and single-line rows among all multi-line
                // lines. Height 300, multi-line heights 3 and 2, and three single-line rows of 1
                // give 300 − 4 × 7 − 3 × 21 = 209, and 209 / 5 = 41.8 pixels per line.
                double nettoHeight = Height;
                nettoHeight -= ((multiLineControlCount + singleLineControlCount - 1) * _MY_CONTROLDISTANCEY);
                nettoHeight -= singleLineControlHeightInLinesSum * _MY_SINGLELINEEDITCONTROLHEIGHT;

                double multiHeight = (nettoHeight / multiLineControlHeightInLinesSum);
                // The result never drops below one single-line row, even when the fixed rows
                // already fill the panel.
                return Math.Max(multiHeight, _MY_SINGLELINEEDITCONTROLHEIGHT);
            }
        }


        /// <summary>
        /// True only for visible fields with a non-empty label that belongs in the label column.
        /// Check boxes, links, lines and text labels either show their text themselves or have
        /// none.
        /// </summary>
        private static bool hasLabel(
            WebStyleFieldDefinitionBase fieldDefinition)
        {
            return (fieldDefinition != null) &&
                   !String.IsNullOrEmpty(fieldDefinition.Label) &&
                   !fieldDefinition.HideLabel &&
                   !fieldDefinition.IsNonVisual &&
                   fieldDefinition.FieldType != StyleFieldType.Line &&
                   fieldDefinition.FieldType != StyleFieldType.Boolean &&
                   fieldDefinition.FieldType != StyleFieldType.Link &&
                   fieldDefinition.FieldType != StyleFieldType.Label && 
                   fieldDefinition.FieldType != StyleFieldType.HtmlLabel;
        }


        /// <summary>
        /// A field counts as multi-line only if it derives from the multi-line base type, is
        /// visible, has a label and is not forced to single line. A multi-line editor without a
        /// label therefore gets single-line treatment.
        /// </summary>
        private static bool isMultiLine(
            WebStyleFieldDefinitionBase fieldDefinition)
        {
            return (fieldDefinition != null) && 
                   !fieldDefinition.IsNonVisual &&
                   !String.IsNullOrEmpty(fieldDefinition.Label) && 
                   !fieldDefinition.TreatAsSingleLine &&
                   fieldDefinition.FieldType != StyleFieldType.Line &&
                   fieldDefinition.FieldType != StyleFieldType.Label &&
                   fieldDefinition.FieldType != StyleFieldType.HtmlLabel &&
                   fieldDefinition is WebStyleFieldDefinitionMultiLineBase;
        }


        /// <summary>
        /// Sorts visible fields into the two groups used by calculateHeightOfOneMultiLineEditLine.
        /// Heights are summed as given, so a Height of 0 raises the count but not the line sum.
        /// </summary>
        private void countMultiLineAndSingleLineControls(out double multiLineControlCount, out double multiLineControlHeightInLinesSum, out double singleLineControlCount, out double singleLineControlHeightInLinesSum)
        {
            multiLineControlCount = 0;
            multiLineControlHeightInLinesSum = 0;
            singleLineControlCount = 0;
            singleLineControlHeightInLinesSum = 0;
            if (_style != null && _style.FieldDefinitions != null)
            {
                foreach (WebStyleFieldDefinitionBase fieldDefinition in _style.FieldDefinitions)
                {
                    if (!fieldDefinition.IsInvisible && !fieldDefinition.IsNonVisual)
                    {
                        // Plain and HTML labels join the multi-line group unless they are forced
                        // to single line.
                        if (isMultiLine(fieldDefinition) || fieldDefinition.FieldType == StyleFieldType.Label || fieldDefinition.FieldType == StyleFieldType.HtmlLabel)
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


        /// <summary>
        /// Runs once after creation when the fields need more height than the panel has. With
        /// overflow scrolling and a positive value, the panel scrolls and the owner form height is
        /// set. Otherwise the owner form grows by exactly the missing pixels, e.g. 40 for −40.
        /// </summary>
        private void resizeRemaining()
        {
            if (_remainingCY < 0)
            {
                if (_style.UseOverflowYScrolling && _style.OverflowYValue > 0)
                {
                    int ownerFormHeight;

                    // Pixel mode targets the style value. The screen mode targets that percentage
                    // of the working area height: a working area of 1000 and a value of 50 give
                    // 500.
                    switch (_style.OverflowYValueType)
                    {
                        case WebStyleBase.OverflowYType.Pixel:
                            ownerFormHeight = _style.OverflowYValue;
                            break;
                        case WebStyleBase.OverflowYType.ScreenSizePercentage:
                            ownerFormHeight = (int)(SystemInformation.WorkingArea.Size.Height * (_style.OverflowYValue / 100.0));
                            break;
                        default:
                            // Any other overflow type raises an exception.
                            throw new ArgumentOutOfRangeException();
                    }

                    // Controls are narrowed before AutoScroll is switched on, so none reach into
                    // the area of the vertical scroll bar.
                    makeControllsSmallerRightForScrollbar();


                    // Wende die Bildlaufleiste an!
                    AutoScroll = true;
                    // The form height is set to the target.
                    _owner.OwnerForm.Height = ownerFormHeight;
                }
                else
                {
                    // Die eigene Form vergroessert sich.
                    _owner.OwnerForm.Height += -_remainingCY;
                }
            }
        }


        /// <summary>
        /// Clips every child whose right edge reaches the scroll bar area. Width 400 and a 17-pixel
        /// scroll bar give a limit of 376, so a control at Left 100 becomes 276 wide. Controls
        /// ending left of the limit keep their width.
        /// </summary>
        private void makeControllsSmallerRightForScrollbar()
        {
            int scrollBarWidth = SystemInformation.VerticalScrollBarWidth;

            double virtualWidth = Width - (scrollBarWidth + _MY_CONTROLDISTANCEX);

            foreach (Control control in Controls)
            {
                if (control.Right >= virtualWidth)
                {
                    control.Width = (int)(virtualWidth - control.Left);
                }
            }
        }


        /// <summary>
        /// Validates the text form of a value and returns the original object unchanged when it
        /// passes. Empty text fails only for required fields. A non-empty validation expression is
        /// matched ignoring case, unless flags are given, which replace that default. Each failure
        /// throws ValidationException with a message built from the field label and, when present,
        /// the help text.
        /// </summary>
        private static object checkValidateValue(object value, WebStyleFieldDefinitionBase type)
        {
            string textValue = ConvertHelper.ToString(value);

            if (String.IsNullOrEmpty(textValue) && type.IsRequired)
            {
                throw new ValidationException(
                    String.Format(Resources.Str_UIPageItems_YouMustEnterAValueInTheField, type.Label));
            }
            if (!String.IsNullOrEmpty(type.ValidationExpression))
            {
                Regex regularExpression;
                if (String.IsNullOrEmpty(type.ValidationFlags))
                {
                    regularExpression = new Regex(type.ValidationExpression, RegexOptions.IgnoreCase);
                }
                else
                {
                    regularExpression = new Regex(type.ValidationExpression, StringHelper.ConvertRXOptionsFromString(type.ValidationFlags));
                }
                // Null text skips the pattern check, but an empty string is tested against it.
                if (textValue != null && !regularExpression.IsMatch(textValue))
                {
                    if (String.IsNullOrEmpty(type.ValidationHelpText))
                    {
                        throw new ValidationException(
                            String.Format(Resources.Str_UIPageItems_YouMustEnterACorrectValueInTheField, type.Label));
                    }
                    else
                    {
                        throw new ValidationException(
                            String.Format(Resources.Str_UIPageItems_YouMustEnterACorrectValueInTheField1, type.Label, type.ValidationHelpText));
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// At design time the panel is drawn dark so it stands out. At run time it is transparent,
        /// and any other colour assigned later is reset through BackColorChanged.
        /// </summary>
        private void applyDesignModeColor()
        {
            if (!_insideApplyDesignModeColor)
            {
                _insideApplyDesignModeColor = true;
                try
                {
                     if (DesignMode)
                    {
                        BackColor = SystemColors.ControlDark;
                    }
                    else
                    {
                        BackColor = Color.Transparent;
                    }
                }
                finally
                {
                    _insideApplyDesignModeColor = false;
                }
            }
        }


        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Layout"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.LayoutEventArgs"/> that contains the event data.</param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Base layout runs first; the resize rules then reposition controls, but only once
            // layouting has been switched on.
            base.OnLayout(e);
            applyLayout(false);
        }


        /// <summary>
        /// Moves each control by its rule's percentage of the size change since
        /// _initialControlSize, starting from its stored bounds. When the panel grows 100 wide and
        /// 50 tall, a rule with right 100 widens its control by 100, and a rule with top 60 and
        /// bottom 100 moves its control down 30 and makes it 20 taller. Unless forced, nothing
        /// happens at the initial size.
        /// </summary>
        private void applyLayout(bool force)
        {
            if (force || _useLayouting)
            {
                if (force || (Width != _initialControlSize.Width || Height != _initialControlSize.Height))
                {
                    double diffX = Width - _initialControlSize.Width;
                    double diffY = Height - _initialControlSize.Height;

                    SuspendLayout();
                    // The rule list includes labels and lines, so every non-null control in it
                    // must have stored bounds, or the dictionary lookup throws.
                    foreach (ResizeInformation resizeInformation in _resizeInformations)
                    {
                        Control r = resizeInformation.Control;
                        if (r != null)
                        {
                            Rectangle initialControlBounds = _initialControlBounds[r];
                            r.SuspendLayout();
                            double percentageLeft = ((double)resizeInformation.PercentageLeft / 100.0);
                            double percentageTop = ((double)resizeInformation.PercentageTop / 100.0);
                            double percentageRight = ((double)resizeInformation.PercentageRight / 100.0);
                            double percentageBottom = ((double)resizeInformation.PercentageBottom / 100.0);
                            int left = (int)(initialControlBounds.Left + (percentageLeft * diffX));
                            int top = (int)(initialControlBounds.Top + (percentageTop * diffY));
                            int right = (int)(initialControlBounds.Right + (percentageRight * diffX));
                            int bottom = (int)(initialControlBounds.Bottom + (percentageBottom * diffY));
                            int width = right - left;
                            int height = bottom - top;
                            // Controls never become smaller than their stored size, so shrinking
                            // the panel below its initial size leaves them where they were placed.
                            width = Math.Max(width, initialControlBounds.Width);
                            height = Math.Max(height, initialControlBounds.Height);

                            // With scrolling on, only the horizontal part is applied, because
                            // scrolling takes care of extra height.
                            if (AutoScroll)
                            {
                                adjustControlDimensionsDuringLayout(r, left, width);
                            }
                            else
                            {
                                adjustControlDimensionsDuringLayout(r, left, top, width, height);
                            }
                            r.ResumeLayout();
                        }
                    }
                    ResumeLayout(false);
                }
            }
        }


        /// <summary>
        /// Records label and control bounds for every holder, keyed by the control; storing the
        /// same control again overwrites its entry.
        /// </summary>
        private void initiallyStoreControlBounds()
        {
            foreach (DynamicControlHolder dynamicControlHolder in _dynamicControlHolders)
            {
                if (dynamicControlHolder.Label != null)
                {
                    _initialControlBounds[dynamicControlHolder.Label] = dynamicControlHolder.Label.Bounds;
                }
                if (dynamicControlHolder.Control != null)
                {
                    _initialControlBounds[dynamicControlHolder.Control] = dynamicControlHolder.Control.Bounds;
                }
            }
        }

        /// <summary>
        /// Places a control that is Height lines tall (at least 1) at y, moves y past it and the
        /// gap, and adds a rule that stretches it horizontally when the field's Width is 0. Height
        /// 0 at y 50 gives a 21-pixel box from 50 to 71 and a new y of 78.
        /// </summary>
        private void addSingleLineControl(WebStyleFieldDefinitionBase fieldDefinition, Control control, DynamicControlHolder dynamicControlHolder, double x, ref double y, ref double maximumControlWidth, ref bool followingYReposition, Size labelSize, double controlWidth)
        {
            // Einzeilig.
            double controlHeight = Math.Max(1, fieldDefinition.Height);

            Controls.Add(control);
            dynamicControlHolder.Control = control;
            // Width 0 means the full column width; any other value is a fixed pixel width that may
            // raise the total needed width.
            double definedControlWidth = fieldDefinition.Width == 0 ? controlWidth : fieldDefinition.Width;
            maximumControlWidth = Math.Max(maximumControlWidth, definedControlWidth);

            // Die Control-Maße anpassen.
            adjustControlDimensions(control, (int)(x + labelSize.Width),
                (int)y, (int)(x + labelSize.Width + definedControlWidth), (int)(y + (calcOneLineHeight(fieldDefinition) * controlHeight)));
            y += ((calcOneLineHeight(fieldDefinition) * controlHeight) + calcControlYDistance(fieldDefinition));

            if (followingYReposition)
            {
                _resizeInformations.Add(new ResizeInformation(control,
                                                              0, 100, fieldDefinition.Width == 0 ? 100 : 0, 100));
            }
            else
            {
                _resizeInformations.Add(new ResizeInformation(control,
                                                              0, 0, fieldDefinition.Width == 0 ? 100 : 0, 0));
            }

            // Invisible fields are placed and laid out like visible ones, so they keep their
            // vertical space.
            if (fieldDefinition.IsInvisible)
            {
                control.Visible = false;
            }
        }

        /// <summary>
        /// Gives multi-line fields a height of Height × the shared per-line height and a rule that
        /// carries their line count, then marks later single-line controls for moving down. Fields
        /// that isMultiLine rejects, such as ones without a label, go through addSingleLineControl
        /// instead, whatever their control type.
        /// </summary>
        private void addMultiLineControl(WebStyleFieldDefinitionBase fieldDefinition, Control control, DynamicControlHolder dynamicControlHolder, double x, ref double y, ref double maximumControlWidth, ref double currentMultiLineControlCount, ref bool followingYReposition, Size labelSize, double controlWidth, double multiLineControlCount)
        {
            if (isMultiLine(fieldDefinition))
            {
                Controls.Add(control);
                dynamicControlHolder.Control = control;
                // Height 3 at 41.8 pixels per line gives a 125.4-pixel box, which is truncated
                // when converted to integer edges.
                double controlHeight = Math.Max(1, fieldDefinition.Height) * _multiLineEditControlHeightOfOneLine;
                double definedControlWidth = fieldDefinition.Width == 0 ? controlWidth : fieldDefinition.Width;
                maximumControlWidth = Math.Max(maximumControlWidth, definedControlWidth);

                // Die Control-Maße anpassen.
                adjustControlDimensions(control, (int)(x + labelSize.Width),
                    (int)y, (int)(x + labelSize.Width + definedControlWidth), (int)(y + controlHeight));
                // From now on every following single-line control and label gets rules that move
                // it down.
                followingYReposition = true;
                currentMultiLineControlCount++;
                y += (controlHeight + calcControlYDistance(fieldDefinition));

                // Initial vertical share based on the multi-line index. makeControlsResizeable
                // replaces it, and only the line count, passed last, is kept.
                double controlPercentageTop = (currentMultiLineControlCount * (100.0 / multiLineControlCount));
                double controlPercentageBottom = ((currentMultiLineControlCount + 1) * (100.0 / multiLineControlCount));
                _resizeInformations.Add(new ResizeInformation(control,
                                                              0, (int)controlPercentageTop, fieldDefinition.Width == 0 ? 100 : 0,
                                                              (int)controlPercentageBottom, (int)fieldDefinition.Height));
                if (fieldDefinition.IsInvisible)
                {
                    control.Visible = false;
                }
            }
            else
            {
                addSingleLineControl(fieldDefinition, control, dynamicControlHolder, x, ref y, ref maximumControlWidth, ref followingYReposition, labelSize, controlWidth);
            }
        }


        /// <summary>
        /// The steps depend on this order: controls must exist before they are initialized, the
        /// overflow height is known only after creation, and resize rules and bounds are fixed
        /// last.
        /// </summary>
        private void initializeAll()
        {
            if (DesignMode == false)
            {
                createControls();
                initializeControls();
                resizeRemaining();
                makeControlsResizeable();
            }
        }


        /// <summary>
        /// A row is 21 pixels, or 1 pixel when the field's height is already given in pixels.
        /// </summary>
        private static double calcOneLineHeight(WebStyleFieldDefinitionBase fieldDefinition)
        {
            if (fieldDefinition.TreatHeightAsPixel)
            {
                return 1.0;
            }
            return _MY_SINGLELINEEDITCONTROLHEIGHT;
        }


        /// <summary>
        /// Pixel-height fields are packed with no gap between them.
        /// </summary>
        private static double calcControlYDistance(WebStyleFieldDefinitionBase fieldDefinition)
        {
            if (fieldDefinition.TreatHeightAsPixel)
            {
                return 0.0;
            }
            return _MY_CONTROLDISTANCEY;
        }


        ///<summary>
        ///<para xml:lang="en">
        /// Gets / sets whether this object has been modified.
        ///</para>
        ///<para xml:lang="de">
        /// Ruft einen Wert ab oder legt einen Wert fest, der angibt, ob dieses Objekt verändert wurde.
        ///</para>
        ///</summary>
        public bool IsModified
        {
            get
            {
                if (_isModified)
                {
                    return true;
                }
                if (_dynamicControlHolders == null)
                {
                    return false;
                }
                foreach (DynamicControlHolder dynamicControlHolder in _dynamicControlHolders)
                {
                    if (dynamicControlHolder.Control is IModifyAware && (dynamicControlHolder.Control as IModifyAware).IsModified)
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                _isModified = value;
                if (!_isModified && _dynamicControlHolders != null)
                {
                    foreach (DynamicControlHolder dynamicControlHolder in _dynamicControlHolders)
                    {
                        if (dynamicControlHolder.Control is IModifyAware)
                        {
                            (dynamicControlHolder.Control as IModifyAware).IsModified = value;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Builds everything only at run time. The modified flag is cleared after creation so the
        /// panel starts unmodified, and a forced layout is requested for when the owner form is
        /// shown.
        /// </summary>
        private void pageItemDynamicDialogPartUserControl_Load(object sender, EventArgs e)
        {
            if (DesignMode == false)
            {
                initializeAll();
                IsModified = false;
                // Subscribes to the owner form, so _owner must already be connected when Load
                // runs.
                _owner.OwnerForm.Shown += ownerForm_Shown;
            }
        }


        private void ownerForm_Shown(object sender, EventArgs e)
        {
            // A forced layout applies the resize rules even when the size matches the stored one,
            // once the form is visible.
            applyLayout(true);
        }


        private void pageItemDynamicDialogPartUserControl_BackColorChanged(object sender, EventArgs e)
        {
            applyDesignModeColor();
        }


        /// <summary>
        /// Handles values written by page scripts. Keys are tested in order and the first match
        /// wins: the validity notice, the login command, the online key and "::" keys, the
        /// attribute prefixes, the item name, and finally any other key as a page item setting.
        /// </summary>
        private void webBrowser_ScriptValueSet(object sender, ScriptValueSetEventArgs e)
        {
            // "true" is accepted silently. "false" throws a ValidationException without a message,
            // and any other value becomes the exception message.
            if (e.Key == "notify:IsValid")
            {
                if (e.Value != "true")
                {
                    if (e.Value == "false")
                    {
                        throw new ValidationException();
                    }
                    else
                    {
                        throw new ValidationException(e.Value);
                    }
                }
            }
            else if (e.Key == "cmd:ShowLoginForm")
            {
                // The login dialog is modal to this panel and is disposed when the using block
                // ends.
                using (OnlineModulesLoginForm loginForm = new OnlineModulesLoginForm())
                {
                    DialogResult result = loginForm.ShowDialog(this);
                    // Cancelling the login dialog closes the form that holds this panel.
                    if (result == DialogResult.Cancel)
                    {
                        // Wir muessen den Benutzer aussperren!
                        FindForm().Close();
                        return;
                    }
                }
            }
            else if (e.Key == "ZPOnlineLoggedInUserToken" || e.Key.StartsWith("::"))
            {
                // Fuer die Kommunikation mit den Online-Modulen.
                ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebEntityBase)_provider.PageItem).WebProject.Settings.DynamicSettings[e.Key] = e.Value;
            }
            else if (e.Key.StartsWith(_GLOBAL_ATTRIBUTE_PREFIX, StringComparison.InvariantCultureIgnoreCase))
            {
                // The prefix comparison ignores case, but the name after the prefix is passed on
                // exactly as written.
                string keyName = e.Key.Substring(_GLOBAL_ATTRIBUTE_PREFIX.Length);
                ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebEntityBase)_provider.PageItem).WebProject.AttributeManager.SetGlobalAttribute(keyName, e.Value);
            }
            else if (e.Key.StartsWith(_PAGE_ATTRIBUTE_PREFIX, StringComparison.InvariantCultureIgnoreCase))
            {
                // Page attributes are set for the page of the current item.
                string keyName = e.Key.Substring(_PAGE_ATTRIBUTE_PREFIX.Length);
                ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebEntityBase)_provider.PageItem).WebProject.AttributeManager.SetPageAttribute(_provider.PageItem.Page, keyName, e.Value);
            }
            else if (e.Key == "PageItem.Name")
            {
                // Renames the page item itself instead of storing a setting.
                _provider.PageItem.Name = e.Value;
            }
            else
            {
                // Unrecognized keys go to the page item's dynamic settings and, for articles, also
                // into the article values, so the getter can read from either.
                _provider.PageItem.DynamicSettings[e.Key] = e.Value;
                NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.WebArticle webArticle = _provider.PageItem as NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.WebArticle;
                if (webArticle != null)
                {
                    webArticle.Values[e.Key] = e.Value; // Spiegele die dynamischen Eigenschaften in den Artikel.
                }
            }
        }


        /// <summary>
        /// Answers value requests from page scripts. Keys are resolved in the same order as in the
        /// setter, plus keys for the project title and the item's name, object ID and ID.
        /// </summary>
        private void webBrowser_ScriptValueGet(object sender, ScriptValueGetEventArgs e)
        {
            // Missing project settings come back as whatever ConvertHelper.ToString makes of the
            // stored value.
            if (e.Key == "ZPOnlineLoggedInUserToken" || e.Key.StartsWith("::"))
            {
                // Fuer die Kommunikation mit den Online-Modulen.
                e.Value = ConvertHelper.ToString(((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebEntityBase)_provider.PageItem).WebProject.Settings.DynamicSettings[e.Key]);
            }
            else if (e.Key.StartsWith(_GLOBAL_ATTRIBUTE_PREFIX, StringComparison.InvariantCultureIgnoreCase))
            {
                string keyName = e.Key.Substring(_GLOBAL_ATTRIBUTE_PREFIX.Length);
                // The global attribute value is returned as the attribute manager gives it,
                // without conversion.
                e.Value = ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebEntityBase)_provider.PageItem).WebProject.AttributeManager.GetGlobalAttribute(keyName);
            }
            else if (e.Key.StartsWith(_PAGE_ATTRIBUTE_PREFIX, StringComparison.InvariantCultureIgnoreCase))
            {
                string keyName = e.Key.Substring(_PAGE_ATTRIBUTE_PREFIX.Length);
                // The page attribute is looked up for the page of the current item.
                e.Value = ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebEntityBase)_provider.PageItem).WebProject.AttributeManager.GetPageAttribute(_provider.PageItem.Page, keyName);
            }
            else if (e.Key == "Project.Name")
            {
                e.Value = ((NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities.WebEntityBase)_provider.PageItem).WebProject.Title;
            }
            else if (e.Key == "PageItem.Name")
            {
                e.Value = _provider.PageItem.Name;
            }
            else if (e.Key == "PageItem.ObjectID")
            {
                // The object ID is returned as the page item exposes it.
                e.Value = _provider.PageItem.ObjectID;
            }
            else if (e.Key == "PageItem.ID")
            {
                // The ID requires the page item to be a WebWorkflowEnabledEntityBase and is
                // converted with Convert.ToString.
                e.Value = Convert.ToString(((NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Workflow.WebWorkflowEnabledEntityBase)_provider.PageItem).ID);
            }
            else
            {
                // Dynamic settings are tried first. Only an empty result falls back to the article
                // values, so an empty setting and a missing one behave the same.
                e.Value = ConvertHelper.ToString(_provider.PageItem.DynamicSettings[e.Key]);
                if (String.IsNullOrEmpty(e.Value))
                {
                    NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.WebArticle webArticle = _provider.PageItem as NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.WebArticle;
                    if (webArticle != null)
                    {
                        e.Value = ConvertHelper.ToString(webArticle.Values[e.Key]);
                    }
                }
            }
        }


        /// <summary>
        /// Binds one field definition to its optional label and control; for several field types
        /// one or both stay null.
        /// </summary>
        private class DynamicControlHolder
        {
            private readonly List<Control> _controls = new List<Control>();
            
            public Control Control
            {
                get
                {
                    // The control sits in a list, and an empty list reads as null.
                    return _controls.Count > 0 ? _controls[0] : null;
                }
                set
                {
                    // Assigning null before any control is set leaves the list empty; once a
                    // control is set, null replaces it.
                    if (_controls.Count <= 0)
                    {
                        if (value != null)
                        {
                            _controls.Add(value);
                        }
                    }
                    else
                    {
                        _controls[0] = value;
                    }
                }
            }
            public Label Label { get; set; }

            public WebStyleFieldDefinitionBase StyleField { get; set; }
        }


        /// <summary>
        /// Resize rule: each percentage says how much of the panel's width or height change moves
        /// one edge of the control. 0 keeps the edge fixed, and 100 moves it by the full change. As
        /// a struct, a rule is copied on every read from the list.
        /// </summary>
        [DebuggerDisplay("%T = {_percentageTop}, %B = {_percentageBottom}, %L = {_percentageLeft}, %R = {_percentageRight}, #Lines = {_numberOfLines}")]
        private struct ResizeInformation : ICloneable
        {
            private Control _control;
            /// <summary>
            /// Line count of a multi-line field, or 1; only values above 1 earn a share of extra
            /// height.
            /// </summary>
            private int _numberOfLines;
            private int _percentageLeft;
            private int _percentageTop;
            private int _percentageRight;
            private int _percentageBottom;

            public ResizeInformation(Control control, int percentageLeft, int percentageTop, int percentageRight, int percentageBottom, int numberOfLines)
            {
                _control = control;
                _percentageLeft = percentageLeft;
                _percentageTop = percentageTop;
                _percentageRight = percentageRight;
                _percentageBottom = percentageBottom;
                _numberOfLines = numberOfLines;
            }

            public ResizeInformation(Control control, int percentageLeft, int percentageTop, int percentageRight, int percentageBottom)
            {
                _control = control;
                _percentageLeft = percentageLeft;
                _percentageTop = percentageTop;
                _percentageRight = percentageRight;
                _percentageBottom = percentageBottom;
                // The single-line constructor fixes the line count at 1, so the rule never
                // receives extra height.
                _numberOfLines = 1;
            }

            public Control Control
            {
                get
                {
                    return _control;
                }
            }


            public int NumberOfLines
            {
                get
                {
                    return _numberOfLines;
                }
            }


            public int PercentageLeft
            {
                get
                {
                    return _percentageLeft;
                }
            }

            public int PercentageRight
            {
                get
                {
                    return _percentageRight;
                }
            }

            public int PercentageTop
            {
                get
                {
                    return _percentageTop;
                }
                set
                {
                    _percentageTop = value;
                }
            }

            public int PercentageBottom
            {
                get
                {
                    return _percentageBottom;
                }
                set
                {
                    _percentageBottom = value;
                }
            }

            #region ICloneable Members

            /// <summary>
            /// Field-by-field copy; the control reference is shared, not duplicated.
            /// </summary>
            public object Clone()
            {
                ResizeInformation d;
                d = new ResizeInformation();
                d._control = this._control;
                d._numberOfLines = this._numberOfLines;
                d._percentageLeft = this._percentageLeft;
                d._percentageTop = this._percentageTop;
                d._percentageRight = this._percentageRight;
                d._percentageBottom = this._percentageBottom;
                return d;
            }

            #endregion
        }
    }
}
