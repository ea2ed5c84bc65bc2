/*
 * Builds the controls for one style field inside its owning control: an optional caption label,
 * the main control from a per-type implementation and an optional info link. Controls are added to
 * the owner in that order and kept in properties for later use. A non-visual page item from the
 * implementation is passed to the creation host. Value lookups by field name are answered by a
 * fresh implementation reading from the stored main control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MessageBoxExLib.Buttons;
using MessageBoxExLib.Forms;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools.Scripting;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Main.AreaSection.Objects;
using NorvoFen.Main.UI.Main.MultiView.Styles;
using NorvoFen.Main.UI.PageItems.Common.Creation.Impls;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.Main.UI.PageItems.NonVisuals;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.UI.PageItems.Common.Creation
{
    public class FieldCreationInformation
    {
        public FieldCreationInformation(WebStyleFieldDefinitionBase fieldDefinition, Control owningControl, IControlsCreationHost creationHost)
        {
            _fieldDefinition = fieldDefinition;
            _owningControl = owningControl;
            _creationHost = creationHost;
        }

        public CreationResult CreateControl(bool create, UIOptimizedFieldDefinition uiFieldDefinition, CreationContext creationContext)
        {
            // The label is added to the owner before the main control, and a colon is appended to
            // its text, so a field labelled "Name" shows "Name:".
            if (wantCreateLabel)
            {
                var label = new MyLabelControl
                                {
                                    Text = _fieldDefinition.Label + ":",
                                    Padding = new Padding(0),
                                    Margin = new Padding(0),
                                    AutoSize = true,
                                };

                Label = label;
                _owningControl.Controls.Add(label);
            }

            // The factory is asked again on every call, and the implementation it returns decides
            // whether a new control is built or an existing one is looked up.
            var impl = FieldCreationImplFactory.FactorizeImplementation(_fieldDefinition);

            var result = impl.CreateControl(create, creationContext, uiFieldDefinition);
            // Both properties take the result's values even when they are null, so a repeated call
            // replaces what an earlier call stored.
            Control = result.Control;
            NonVisualPageItem = result.NonVisualPageItem;
            if (result.Control != null)
            {
                _owningControl.Controls.Add(Control);
            }

            if (result.NonVisualPageItem != null)
            {
                _creationHost.RememberNonVisualPageItem(result.NonVisualPageItem);
            }

            // The extra top spacing reported by the implementation is written back onto the UI
            // definition the caller passed in.
            uiFieldDefinition.YPaddingAddTop = result.YPaddingAddTop;

            if (wantCreateInfoTextControl)
            {
                var infoTextControl = new MyHyperLinkEdit()
                                          {
                                              Text = Resources.FieldCreationInformation_CreateControl_Info,
                                              Padding = new Padding(0),
                                              Margin = new Padding(0),
                                              AutoSize = true,
                                          };
                // The handler reads UserInfoText when the link is clicked, not when the control is
                // created, and asks the host to display it.
                infoTextControl.OpenLink += new OpenLinkEventHandler(
                    (sender, e) =>
                    {
                        _creationHost.ShowInfoText(_fieldDefinition.UserInfoText);
                    });
                InfoText = infoTextControl;
                _owningControl.Controls.Add(infoTextControl);
            }

            return result;
        }

        /// <summary>
        /// The host's hide-labels switch overrides the field's own wish to show a label.
        /// </summary>
        private bool wantCreateLabel
        {
            get
            {
                return _creationHost.WantHideLabels == false
                    && _fieldDefinition != null
                    && _fieldDefinition.WantShowLabel;
            }
        }

        private bool wantCreateInfoTextControl
        {
            get
            {
                return _fieldDefinition != null
                    && _fieldDefinition.WantShowInfoText;
            }
        }

        /// <summary>
        /// the Label Control
        /// </summary>
        public Control Label { get; private set; }

        /// <summary>
        /// the main created Control
        /// </summary>
        public Control Control { get; private set; }

        /// <summary>
        /// the Control that will eventually display the user-supplied Info Text
        /// </summary>
        public Control InfoText { get; private set; }

        public NonVisualPageItemBase NonVisualPageItem { get; private set; }

        public int StyleFieldID { get { return _fieldDefinition.ID; } }

        #region Connection between Fields and their (dynamic) Dialog
        
        /// <summary>
        /// Names match case-insensitively with the invariant culture, so "Title" matches "TITLE".
        /// On a mismatch the value is empty and false is returned, so the caller can move on to the
        /// next field. The main control passed to the implementation is null until CreateControl
        /// has stored one.
        /// </summary>
        public bool IntelligentGetFieldValue(string name, bool isCreated, out string value, IDynamicDialogPartProvider provider)
        {
            if (string.Compare(_fieldDefinition.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                var impl = FieldCreationImplFactory.FactorizeImplementation(_fieldDefinition);
                value = impl.IntelligentGetFieldValue(name, isCreated, Control, provider);
                return true;
            }
            else
            {
                value = string.Empty;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// These three references are set once in the constructor and shared by creation, the info
        /// link handler and value lookup.
        /// </summary>
        private readonly WebStyleFieldDefinitionBase _fieldDefinition;
        private readonly Control _owningControl;
        private readonly IControlsCreationHost _creationHost;
    }
}
