using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

namespace NorvoFen.Main.Shop.Helper
{
    /// <summary>
    /// Texts of a shop model that are kept per language (e.g. a category's name and description),
    /// one edit box each, switched between the legal entities' languages by one switch.
    /// </summary>
    public abstract class ShopMultiLanguageTextsEditControl : DevExpressXtraUserControlBase
    {
        protected sealed class Field
        {
            public Field(string label, string propertyName, bool multiLine = false, bool required = false)
            {
                Label = label;
                PropertyName = propertyName;
                MultiLine = multiLine;
                Required = required;
            }

            public string Label { get; }
            public string PropertyName { get; }
            public bool MultiLine { get; }
            public bool Required { get; }
        }

        private readonly Field[] _fields;
        private readonly List<Control> _editControls = new List<Control>();
        private readonly LegalEntitySwitchControl _switchControl = new LegalEntitySwitchControl();
        private MultiLanguageTextGroup _texts;

        protected ShopMultiLanguageTextsEditControl(params Field[] fields)
        {
            _fields = fields;
            // As wide first as it ends: an anchored input keeps its distance from the edge of this width, not of the default 150.
            Width = 449;

            var top = 0;
            foreach (var field in fields)
            {
                Controls.Add(new MyLabelControl { Text = field.Label + ":", Location = new Point(0, top + 6), AutoSize = true });
                Control edit = field.MultiLine
                    ? new MyMemoEdit { Location = new Point(160, top), Size = new Size(220, 88) }
                    : new MyTextEdit { Location = new Point(160, top), Width = 220 };
                edit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                Controls.Add(edit);
                _editControls.Add(edit);
                top += edit.Height + 10;
            }

            _switchControl.Location = new Point(386, 0);
            _switchControl.Width = 63;
            _switchControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(_switchControl);
            Size = new Size(449, top);
        }

        /// <summary>The model's texts per language.</summary>
        protected abstract MultiLanguageTextGroup GetTexts();

        /// <summary>Takes the edited texts into the model.</summary>
        protected abstract void SetTexts(MultiLanguageTextGroup texts);

        /// <summary>Binds the edit boxes to the model's texts; call once the model is known.</summary>
        protected void ConnectTexts()
        {
            _texts = GetTexts();
            _switchControl.ConnectWith(new ConnectInformation
            {
                BindingInformation = _fields.Select((field, index) => new ConnectBindingInformation
                {
                    BindedControl = _editControls[index],
                    Key = field.PropertyName,
                    BindedText = _texts[field.PropertyName]
                }).ToArray(),
                DisplayKind = DisplayKind.Language,
                OnEditValueChanged = () =>
                {
                    NotifyNeedUpdateUI();
                    PerformUpdateUI(null);
                }
            });

            // A shop with one legal entity has nothing to switch between.
            if (new ShopSettingsController(MainHost.Instance.ShopContext).CalculatedUseSimpleOnlineShop)
            {
                _switchControl.Visible = false;
                _switchControl.SimulateSelectedIndexChanged();
            }
        }

        /// <summary>The required texts are given in the default language.</summary>
        public virtual bool CanStore => _fields.Where(f => f.Required).All(f => !_switchControl.IsEmptyForKey(f.PropertyName));

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            SetTexts(_switchControl.GetBindedTextGroup(false));
            ValidateItem();
        }
    }
}
