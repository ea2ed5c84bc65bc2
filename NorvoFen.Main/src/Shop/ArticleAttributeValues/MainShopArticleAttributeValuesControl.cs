/*
 * Lets the user choose an article attribute set and edit the article's value for each attribute of
 * that set. The set combo box sits on top, and a panel below it gets one label and one editor per
 * attribute, stacked top to bottom. Text, memo and select editors are paired with a
 * LegalEntitySwitchControl that holds their multi-language text. Numeric editors are read and
 * written through a usage binder in the default legal entity's language. The expected order is
 * Initialize, then InitiallyFillLists, then FillItemToControls, and FillControlsToItem copies the
 * editor contents back into the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MoreLinq;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.ArticleVariants;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Shop.ArticleAttributeValues
{
    public class MainShopArticleAttributeValuesControl : DevExpressXtraUserControlBase, ILegalEntityCumulationWalledGarden
    {
        /// <summary>
        /// One attribute row: its label, its editor, its switch (null for numeric editors), and the
        /// article's stored value for that attribute (null if none exists yet).
        /// </summary>
        private sealed class FillInfo
        {
            public LabelControl Label { get; set; }
            public Control Control { get; set; }
            public LegalEntitySwitchControl SwitchControl { get; set; }
            public ShopArticleAttributeModel AssociatedAttribute { get; set; }
            public ShopArticleAttributeValueModel AssociatedAttributeValue { get; set; }
        }

        /// <summary>
        /// Rebuilt from scratch by createControls in the set's attribute order; both fill
        /// directions walk this list.
        /// </summary>
        private readonly List<FillInfo> _fillInfos = new List<FillInfo>();
        private ShopArticleModel _model;
        /// <summary>
        /// Set only at the end of InitiallyFillLists; until then the selection handler returns at
        /// once, so filling the combo box builds no editors.
        /// </summary>
        private bool _filled;

        private IContainer components;
        private MyComboBoxEdit attributeSetComboBox;
        private Panel tempControl;

        public MainShopArticleAttributeValuesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before FillItemToControls or FillControlsToItem, which dereference _model
        /// without a null check.
        /// </summary>
        public void Initialize(ShopArticleModel model)
        {
            _model = model;
        }

        public bool CanStore => true;

        public event EventHandler NeedUpdateUI;
        /// <summary>
        /// Passed as the switch callback, so picking another legal entity raises NeedUpdateUI and
        /// then runs this control's own PerformUpdateUI.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
            PerformUpdateUI(null);
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Reloads every attribute set from the shop context on each call and wraps each one in
            // a view model for the combo box.
            ShopArticleAttributeSetController controller = new ShopArticleAttributeSetController(MainHost.Instance.ShopContext);
            ShopArticleAttributeSetModel[] sets = controller.GetAll();

            attributeSetComboBox.Properties.Items.Clear();
            // The empty entry at index 0 means "no set": selecting it makes SelectedItem a string,
            // so the `as` casts yield null, no editors are built, and FillControlsToItem stores a
            // null set with id 0.
            attributeSetComboBox.Properties.Items.Add(string.Empty);
            attributeSetComboBox.Properties.Items.AddRange(sets.Select(set => set.ToViewModel(MainHost.Instance.ShopContext)).Cast<object>().ToArray());

            _filled = true;
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            // Builds editors for whatever the combo box shows now. If the selection made below is
            // a different item, the SelectedIndexChanged handler rebuilds them for the new set.
            this.createControls();

            if (_model.AttributeSet != null)
            {
                // Matches on the set's Id (null treated as 0) against the article's
                // AttributeSetId. If no set matches, the code falls back to index 0, which is the
                // empty "no set" entry.
                ShopArticleAttributeSetViewModel item = attributeSetComboBox.Properties.Items.OfType<ShopArticleAttributeSetViewModel>().FirstOrDefault(m => m.Model.Id.GetValueOrDefault() == _model.AttributeSetId);
                if (item == null)
                    attributeSetComboBox.SelectedIndex = attributeSetComboBox.Properties.Items.Count > 0 ? 0 : -1;
                else
                    attributeSetComboBox.SelectedItem = item;
            }
            else
            {
                attributeSetComboBox.SelectedIndex = attributeSetComboBox.Properties.Items.Count > 0 ? 0 : -1;
            }

            this.coreDoFillItemToControls();
        }

        private void coreDoFillItemToControls()
        {
            var shopContext = MainHost.Instance.ShopContext;
            var controller = new ShopLegalEntityController(shopContext);
            var legalEntity = controller.GetDefaultEntity();

            foreach (var fillInfo in this._fillInfos)
            {
                // Sorting dereferences ArticleAttribute on every stored value, so each value needs
                // its attribute loaded. Because all matches share the same attribute, the result
                // is the first value with this attribute id.
                var value = _model.Attributes?.OrderBy(m => m.ArticleAttribute.OrderPosition).FirstOrDefault(m => m.ArticleAttributeId == fillInfo.AssociatedAttribute.Id);
                // Only editors without a switch, which are the numeric ones, are filled here.
                // Switch-backed editors already received their text through BindedText when
                // createControls built them.
                if (value != null && fillInfo.SwitchControl == null)
                {
                    IUsageBinder binder = UsageBinderFactory.Create(fillInfo.Control);
                    // Shows the value in the language of the default legal entity.
                    binder.Text = value.GetLanguage(legalEntity.LanguageCode, shopContext).Value;
                }
            }
        }

        /// <summary>
        /// Ensures the article holds one value per attribute of the current set, creating missing
        /// values. Values for attributes outside the set stay in the list untouched.
        /// </summary>
        private void coreDoFillControlsToItem()
        {
            var shopContext = MainHost.Instance.ShopContext;
            var controller = new ShopLegalEntityController(shopContext);
            var legalEntity = controller.GetDefaultEntity();

            foreach (FillInfo fillInfo in this._fillInfos)
            {
                if(_model.Attributes == null)
                    _model.Attributes = new List<ShopArticleAttributeValueModel>();

                ShopArticleAttributeValueModel value = _model.Attributes.FirstOrDefault(m => m.ArticleAttributeId == fillInfo.AssociatedAttribute.Id);
                if (value == null)
                {
                    value = new ShopArticleAttributeValueModel();
                    _model.Attributes.Add(value);
                }

                // A new article without an Id links its values with ArticleId 0; the Article
                // reference is also set so the link can be resolved.
                value.ArticleId = _model.Id.GetValueOrDefault();
                value.Article = _model;
                value.ArticleAttributeId = fillInfo.AssociatedAttribute.Id.GetValueOrDefault();
                value.ArticleAttribute = fillInfo.AssociatedAttribute;

                if (fillInfo.SwitchControl == null)
                {
                    IUsageBinder binder = UsageBinderFactory.Create(fillInfo.Control);
                    // The numeric editor's text overwrites only the default legal entity's
                    // language entry.
                    value.GetLanguage(legalEntity.LanguageCode, shopContext).Value = binder.Text;
                }
                else
                {
                    // Switch-backed editors hand over their whole text group for all languages.
                    value.FromMultiLanguageText(fillInfo.SwitchControl.GetBindedTextGroup(false), shopContext);
                }
            }
        }

        /// <summary>
        /// Values are written before the set is stored, and validation runs last on the completed
        /// model.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            this.coreDoFillControlsToItem();

            var setViewModel = attributeSetComboBox.SelectedItem as ShopArticleAttributeSetViewModel;
            _model.AttributeSet = setViewModel?.Model;
            // "No set" or a set without an Id is stored as 0.
            _model.AttributeSetId = setViewModel?.Model?.Id ?? 0;

            this.ValidateItem();
        }

        public override void ValidateItem()
        {
            base.ValidateItem();
        }

        /// <summary>
        /// Returns the total height of the stacked rows, or 0 when nothing is built. Example: a
        /// label 72 px wide gives newMaxValue 80. With a 290 px panel, a text editor is then
        /// 290-80-3-63 = 144 wide, and its switch starts at 80+144+3 = 227 and ends at 290.
        /// </summary>
        private int createControls()
        {
            // Old editors are disposed before the list is cleared, so a set change does not leave
            // controls alive.
            foreach (Control oldControl in tempControl.Controls.Cast<Control>().ToArray())
                oldControl.Dispose();
            tempControl.Controls.Clear();
            _fillInfos.Clear();

            ShopArticleAttributeSetViewModel model = attributeSetComboBox.SelectedItem as ShopArticleAttributeSetViewModel;
            // With the empty entry or a set without attributes, _fillInfos stays empty and
            // Column1Start is not applied.
            if (model?.Model?.ArticleAttributes == null)
                return 0;

            var shopContext = MainHost.Instance.ShopContext;

            int top = 0;
            int labelMax = 0;

            foreach (var attribute in model.Model.ArticleAttributes)
            {
                FillInfo info = new FillInfo();
                // A missing value stays null. The binding below then uses an empty value model for
                // its text, while Tag2 keeps the null.
                ShopArticleAttributeValueModel value = _model.Attributes?.FirstOrDefault(a => a.ArticleAttributeId == attribute.Id.GetValueOrDefault());
                info.AssociatedAttribute = attribute;
                info.AssociatedAttributeValue = value;

                // The label sits 6 px below the row top to line up with the editor's text, and its
                // Tag carries the attribute.
                var label = new MyLabelControl
                {
                    Left = 0,
                    Top = top + 6,
                    Text = attribute.GetLanguage(shopContext).Name + ":",
                    TabIndex = tempControl.Controls.Count,
                    AutoSize = true,
                    Tag = attribute
                };
                tempControl.Controls.Add(label);
                info.Label = label;

                // An 8 px gap separates label and editor. The widest label + 8 becomes the common
                // editor column at the end.
                int newMaxValue = label.Width + 8;
                if (newMaxValue > labelMax)
                    labelMax = newMaxValue;

                Control control;
                switch (attribute.Type)
                {
                    case ShopArticleAttribute.SingleLineText:
                        var textEdit = new MyTextEdit
                        {
                            Width = tempControl.ClientSize.Width - newMaxValue - 3 - 63,
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                            Left = newMaxValue,
                            Top = top,
                            TabIndex = tempControl.Controls.Count,
                            Tag = attribute
                        };
                        tempControl.Controls.Add(textEdit);
                        control = textEdit;

                        var textEditSwitch = new LegalEntitySwitchControl
                        {
                            Left = textEdit.Right + 3,
                            Top = top,
                            Width = 63,
                            TabIndex = tempControl.Controls.Count,
                            Anchor = AnchorStyles.Top | AnchorStyles.Right
                        };
                        ConnectInformation textInformation = new ConnectInformation();
                        textInformation.BindingInformation = new []
                        {
                            new ConnectBindingInformation
                            {
                                BindedControl = textEdit,
                                BindedText = (value ?? new ShopArticleAttributeValueModel()).ToMultiLanguageText(shopContext)["Value"],
                                Tag1 = attribute,
                                Tag2 = value
                            }
                        };
                        // A legal-entity change in the switch runs notifyNeedUpdateUI.
                        textInformation.OnSelectedLegalEntityChanged = notifyNeedUpdateUI;
                        textInformation.DisplayKind = DisplayKind.Language;
                        // ConnectWith returns the control to add to the panel, and that returned
                        // control is the one stored in SwitchControl.
                        var textSwitch = textEditSwitch.ConnectWith(textInformation);
                        tempControl.Controls.Add(textSwitch);
                        info.SwitchControl = textSwitch;
                        break;
                    case ShopArticleAttribute.MultiLineText:
                        var memoEdit = new MyMemoEdit
                        {
                            Height = attribute.TextMultiLineRowCount * 22,
                            Width = tempControl.ClientSize.Width - newMaxValue - 3 - 63,
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                            Left = newMaxValue,
                            Top = top,
                            TabIndex = tempControl.Controls.Count,
                            Tag = attribute
                        };
                        tempControl.Controls.Add(memoEdit);
                        control = memoEdit;

                        var memoEditSwitch = new LegalEntitySwitchControl
                        {
                            Left = memoEdit.Right + 3,
                            Top = top,
                            Width = 63,
                            TabIndex = tempControl.Controls.Count,
                            Anchor = AnchorStyles.Top | AnchorStyles.Right
                        };
                        ConnectInformation memoInformation = new ConnectInformation();
                        memoInformation.BindingInformation = new[]
                        {
                            new ConnectBindingInformation
                            {
                                BindedControl = memoEdit,
                                BindedText = (value ?? new ShopArticleAttributeValueModel()).ToMultiLanguageText(shopContext)["Value"],
                                Tag1 = attribute,
                                Tag2 = value
                            }
                        };
                        memoInformation.OnSelectedLegalEntityChanged = notifyNeedUpdateUI;
                        memoInformation.DisplayKind = DisplayKind.Language;
                        var memoSwitch = memoEditSwitch.ConnectWith(memoInformation);
                        tempControl.Controls.Add(memoSwitch);
                        info.SwitchControl = memoSwitch;
                        break;
                    case ShopArticleAttribute.SelectText:
                        var selectTextEdit = new MyComboBoxEdit
                        {
                            Width = tempControl.ClientSize.Width - newMaxValue - 3 - 63,
                            Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                            Left = newMaxValue,
                            Top = top,
                            TabIndex = tempControl.Controls.Count,
                            Tag = attribute
                        };
                        // When own values are not allowed, the text box is read-only and only the
                        // listed options can be picked.
                        selectTextEdit.Properties.TextEditStyle = attribute.SelectAllowOwnValues ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
                        selectTextEdit.Properties.DropDownRows = 20;
                        // An optional blank first option lets the user leave the attribute empty.
                        if (attribute.SelectShowEmpty)
                            selectTextEdit.Properties.Items.Add(string.Empty);
                        // Options come from splitting the attribute's localized list string with
                        // ShopArticleAttributeHelper.Split.
                        selectTextEdit.Properties.Items.AddRange(ShopArticleAttributeHelper.Split(attribute.GetLanguage(shopContext).SelectListValues).Cast<object>().ToArray());
                        tempControl.Controls.Add(selectTextEdit);
                        control = selectTextEdit;

                        var selectTextEditSwitch = new LegalEntitySwitchControl
                        {
                            Left = selectTextEdit.Right + 3,
                            Top = top,
                            Width = 63,
                            TabIndex = tempControl.Controls.Count,
                            Anchor = AnchorStyles.Top | AnchorStyles.Right
                        };
                        ConnectInformation selectTextInformation = new ConnectInformation();
                        selectTextInformation.BindingInformation = new[]
                        {
                            new ConnectBindingInformation
                            {
                                BindedControl = selectTextEdit,
                                BindedText = (value ?? new ShopArticleAttributeValueModel()).ToMultiLanguageText(shopContext)["Value"],
                                Tag1 = attribute,
                                Tag2 = value
                            }
                        };
                        selectTextInformation.OnSelectedLegalEntityChanged = notifyNeedUpdateUI;
                        selectTextInformation.DisplayKind = DisplayKind.Language;
                        var selectTextSwitch = selectTextEditSwitch.ConnectWith(selectTextInformation);
                        tempControl.Controls.Add(selectTextSwitch);
                        info.SwitchControl = selectTextSwitch;
                        break;
                    case ShopArticleAttribute.Numeric:
                        // A fixed 120 px editor with no switch. Because SwitchControl stays null,
                        // both fill methods handle this row through a usage binder.
                        var number = new MySpinEdit
                        {
                            Width = 120,
                            Anchor = AnchorStyles.Top | AnchorStyles.Left,
                            Left = newMaxValue,
                            Top = top
                        };
                        // The allowed range comes from the attribute's numeric bounds.
                        number.Properties.MinValue = attribute.NumericMinValue;
                        number.Properties.MaxValue = attribute.NumericMaxValue;
                        number.TabIndex = tempControl.Controls.Count;
                        number.Tag = attribute;
                        tempControl.Controls.Add(number);
                        control = number;
                        break;
                    default:
                        // An unknown attribute type throws here, leaving the panel with the rows
                        // built so far.
                        throw new ArgumentOutOfRangeException(nameof(attribute.Type), attribute.Type, null);
                }

                info.Control = control;
                // Rows stack with an 8 px gap below each editor's actual height.
                top += control.Height + 8;

                _fillInfos.Add(info);
            }

            // Editors were placed after their own label. Applying the widest label + 8 to all rows
            // passes that column to every editor.
            this.Column1Start = labelMax;
            return top;
        }

        /// <summary>
        /// Hidden from the designer and serialization; it has only a setter and is applied after
        /// layout.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Column1Start
        {
            set
            {
                // Labels and switches are skipped. Every other panel child, meaning the editors,
                // is passed to ControlMovementHelper.MoveRight with the given column.
                tempControl.Controls
                    .Cast<Control>()
                    .Where
                    (
                        c 
                        => !(c is LabelControl) 
                        && !(c is LegalEntitySwitchControl)
                    ).ForEach
                    (
                        c 
                        => ControlMovementHelper.MoveRight(c, value, true)
                    );
                return;
            }
        }

        /// <summary>
        /// Skips updating in the designer and while the host is exiting. Otherwise the base update
        /// runs only when UuiController.ShouldProcess accepts the request.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if(this.DesignMode)
                return;
            if(MainHost.Instance.IsExiting)
                return;
            if (this.UuiController.ShouldProcess(information))
                base.DoUpdateUI(information);
        }

        /// <summary>
        /// A set change rebuilds the rows, fills numeric editors from the model, and announces the
        /// UI change. Nothing is written back to the model until FillControlsToItem runs.
        /// </summary>
        private void attributeSetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_filled)
                return;

            this.createControls();
            this.coreDoFillItemToControls();

            notifyNeedUpdateUI();
        }

        /// <summary>
        /// Disposes the designer container before the base control tears down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo box docks to the top. The panel starts at y 54 and is anchored on all sides,
        /// so it stretches with the control, and editor widths are computed from its ClientSize
        /// when createControls runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.attributeSetComboBox = new MyComboBoxEdit();
            this.tempControl = new Panel();
            ((ISupportInitialize)this.attributeSetComboBox.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // attributeSetComboBox
            // 
            this.attributeSetComboBox.CueText = null;
            this.attributeSetComboBox.DisplayMember = null;
            this.attributeSetComboBox.Dock = DockStyle.Top;
            this.attributeSetComboBox.Location = new Point(0, 0);
            this.attributeSetComboBox.Name = "attributeSetComboBox";
            this.attributeSetComboBox.Properties.AllowFocused = false;
            this.attributeSetComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.attributeSetComboBox.Properties.Appearance.Options.UseFont = true;
            this.attributeSetComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.attributeSetComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.attributeSetComboBox.Properties.AutoHeight = false;
            this.attributeSetComboBox.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.attributeSetComboBox.Properties.DropDownRows = 20;
            this.attributeSetComboBox.Properties.NullValuePrompt = null;
            this.attributeSetComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.attributeSetComboBox.Size = new Size(290, 30);
            this.attributeSetComboBox.TabIndex = 0;
            this.attributeSetComboBox.SelectedIndexChanged += new EventHandler(this.attributeSetComboBox_SelectedIndexChanged);
            // 
            // tempControl
            // 
            this.tempControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tempControl.Location = new Point(-1, 54);
            this.tempControl.Name = "tempControl";
            this.tempControl.Size = new Size(290, 292);
            this.tempControl.TabIndex = 1;
            // 
            // MainShopArticleAttributeValuesControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tempControl);
            this.Controls.Add(this.attributeSetComboBox);
            this.Name = "MainShopArticleAttributeValuesControlNew";
            this.Size = new Size(290, 346);
            ((ISupportInitialize)this.attributeSetComboBox.Properties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
