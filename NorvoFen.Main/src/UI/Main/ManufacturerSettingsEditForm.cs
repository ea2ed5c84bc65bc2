/*
 * Lets a user edit one web style in a property grid and keeps the dialog's window state between
 * sessions. Initialize wraps the style in a nested provider whose properties read and write the
 * style directly, so every grid edit lands on the style immediately, not when OK is pressed. Until
 * Initialize is called the grid has no selected object and stays empty. On Load the saved window
 * state is restored, the form is centered and the fill and update steps run; on every close the
 * state is saved again. OK runs the control-to-item step and keeps the dialog open if that step
 * raises a validation error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.Code.Localization;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Styles;
using NorvoFen.RuntimeGui.Code;

namespace NorvoFen.Main.UI.Main
{
    /// <summary>
    /// Editor.
    /// </summary>
    public class ManufacturerSettingsEditForm : FormBase
    {
        #region Constructors


        /// <summary>
        /// Create new instance.
        /// </summary>
        public ManufacturerSettingsEditForm()
        {
            // Creates the grid, buttons and support control; the grid gets its object only later,
            // through Initialize.
            InitializeComponent();
        }


        #endregion


        #region Public methods


        /// <summary>
        /// Initialize form with given style.
        /// </summary>
        public void Initialize(WebStyleBase style)
        {
            // A new provider is built on every call, so calling again with another style switches
            // the grid to that style.
            propertyGrid.SelectedObject = new WebStyleBasePropertyGridProvider(style);
        }


        #endregion


        #region Private methods


        /// <summary>
        /// Form called.
        /// </summary>
        private void ManufacturerSettingsEditForm_Load(object sender, EventArgs e)
        {
            // State is restored first so centering uses the restored size; because CenterToParent
            // runs afterwards, the final position is centered on the parent rather than at any
            // restored location.
            Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreState(this);
            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();
            UpdateUI();
        }


        /// <summary>
        /// Form closing.
        /// </summary>
        private void ManufacturerSettingsEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel, Escape and the title-bar button, so the
            // window state is saved even when the dialog is dismissed.
            Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveState(this);
        }


        /// <summary>
        /// Button OK clicked,
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // By the time this handler runs, the OK button's DialogResult has already set the
            // form's DialogResult to OK, which would close the modal dialog.
            try
            {
                FillControlsToItem();
            }
            catch (RuntimeBase.Code.App.ValidationException)
            {
                // Resetting to None cancels that pending close so the user can correct the input;
                // the exception is then rethrown unchanged for handling further up.
                DialogResult = DialogResult.None;
                throw;
            }
        }


        /// <summary>
        /// Call help.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // ExecuteHelp is not defined in this class, so it comes from FormBase.
            ExecuteHelp();
        }


        #endregion


        #region Dispose


        /// <summary>
        /// Clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, never on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #endregion


        #region Windows Form Designer generated code


        private IContainer components;
        private PropertyGrid propertyGrid;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        /// <summary>
        /// Its size is fixed at 142 by 17 pixels because the minimum and maximum sizes are equal,
        /// and TabStop false keeps it out of the tab order.
        /// </summary>
        private RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;


        /// <summary>
        /// Text, positions and sizes come from the form's resource file through ApplyResources.
        /// AcceptButton and CancelButton map Enter to OK and Escape to Cancel. AutoScaleMode None
        /// turns off automatic scaling.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ManufacturerSettingsEditForm));
            propertyGrid = new PropertyGrid();
            buttonOK = new Button();
            buttonCancel = new Button();
            buttonHelp = new Button();
            supportOptionsControl = new RuntimeGui.AdvancedUI.SupportOptionsUserControl();
            SuspendLayout();
            // 
            // propertyGrid
            // 
            propertyGrid.AccessibleDescription = null;
            propertyGrid.AccessibleName = null;
            resources.ApplyResources(propertyGrid, "propertyGrid");
            propertyGrid.BackgroundImage = null;
            propertyGrid.Font = null;
            propertyGrid.Name = "propertyGrid";
            propertyGrid.ToolbarVisible = false;
            // 
            // buttonOK
            // 
            buttonOK.AccessibleDescription = null;
            buttonOK.AccessibleName = null;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.BackgroundImage = null;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Font = null;
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.AccessibleDescription = null;
            buttonCancel.AccessibleName = null;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.BackgroundImage = null;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Font = null;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            buttonHelp.AccessibleDescription = null;
            buttonHelp.AccessibleName = null;
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.BackgroundImage = null;
            buttonHelp.Font = null;
            buttonHelp.Name = "buttonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += buttonHelp_Click;
            // 
            // supportOptionsControl
            // 
            supportOptionsControl.AccessibleDescription = null;
            supportOptionsControl.AccessibleName = null;
            resources.ApplyResources(supportOptionsControl, "supportOptionsControl");
            supportOptionsControl.BackgroundImage = null;
            supportOptionsControl.Font = null;
            supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
            supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
            supportOptionsControl.Name = "supportOptionsControl";
            supportOptionsControl.TabStop = false;
            // 
            // ManufacturerSettingsEditForm
            // 
            AcceptButton = buttonOK;
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = null;
            CancelButton = buttonCancel;
            Controls.Add(supportOptionsControl);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Controls.Add(buttonHelp);
            Controls.Add(propertyGrid);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ManufacturerSettingsEditForm";
            ShowInTaskbar = false;
            Load += ManufacturerSettingsEditForm_Load;
            FormClosing += ManufacturerSettingsEditForm_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }


        #endregion


        #region Types


        /// <summary>
        /// The grid shows each public property as a row. The attributes pick the row's category,
        /// label and description from resource keys, and the converter that displays its value.
        /// </summary>
        class WebStyleBasePropertyGridProvider
        {
            readonly WebStyleBase _style;
            
            
            /// <summary>
            /// Create instance.
            /// </summary>
            public WebStyleBasePropertyGridProvider(WebStyleBase style)
            {
                _style = style;
            }


            /// <summary>
            /// This property and the next three share the general category.
            /// </summary>
            [LocalizableCategory("Str_Category_General", typeof(Properties.Resources))]
            [TypeConverter(typeof(Zeta.EnterpriseLibrary.Tools.BooleanLocalizedConverter))]
            [LocalizableDescription("Str_WebStyleBasePropertyGridProvider_Description_IsUserSelectable", typeof(Properties.Resources))]
            [LocalizableDisplayName("Str_WebStyleBasePropertyGridProvider_DisplayName_IsUserSelectable", typeof(Properties.Resources))]
            public bool IsUserSelectable
            {
                get { return _style.IsUserSelectable; }
                set { _style.IsUserSelectable = value; }
            }


            [TypeConverter(typeof(Zeta.EnterpriseLibrary.Tools.BooleanLocalizedConverter))]
            [LocalizableDescription("Str_DontCachePageItem_Description", typeof(Properties.Resources))]
            [LocalizableCategory("Str_Category_General", typeof(Properties.Resources))]
            [LocalizableDisplayName("Str_DontCachePageItem_DisplayName", typeof(Properties.Resources))]
            public bool DontCachePageItem
            {
                get { return _style.DontCachePageItem; }
                set { _style.DontCachePageItem = value; }
            }


            /// <summary>
            /// No type converter is given, so the grid uses its default editor for this enum type.
            /// </summary>
            [LocalizableDisplayName("Str_VisibilityKind_DisplayName", typeof (Properties.Resources))]
            [LocalizableCategory("Str_Category_General", typeof (Properties.Resources))]
            [LocalizableDescription("Str_VisibilityKind_Description", typeof (Properties.Resources))]
            public WebStyleVisibilityKind VisibilityKind
            {
                get { return _style.VisibilityKind; }
                set { _style.VisibilityKind = value; }
            }


            /// <summary>
            /// The setter replaces the whole meta-info reference on the style.
            /// </summary>
            [LocalizableDisplayName("Str_PageItemMetaInfo_DisplayName", typeof (Properties.Resources))]
            [LocalizableDescription("Str_PageItemMetaInfo_Description", typeof (Properties.Resources))]
            [LocalizableCategory("Str_Category_General", typeof(Properties.Resources))]
            public RuntimeBusinessLogic.Code.Webbing.PageItems.PageItemMetaInfo PageItemMetaInfo
            {
                get { return _style.PageItemMetaInfo; }
                set { _style.PageItemMetaInfo = value; }
            }


            /// <summary>
            /// The three license properties share the required-license category, and each one maps
            /// a single flag of the style's RequiredLicense mask.
            /// </summary>
            [LocalizableDescription("Str_RequiresNorvoFenDesktop_Description", typeof(Properties.Resources))]
            [TypeConverter(typeof(Zeta.EnterpriseLibrary.Tools.BooleanLocalizedConverter))]
            [LocalizableDisplayName("Str_RequiresNorvoFenDesktop_DisplayName", typeof(Properties.Resources))]
            [LocalizableCategory("Str_Category_RequiredLicense", typeof(Properties.Resources))]
            public bool RequiresNorvoFenDesktop
            {
                // Reads true when this flag's bit is present in the mask; for example, a mask
                // holding Desktop and Professional reads true here.
                get { return (_style.RequiredLicense & (RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenDesktop)) != 0; }
                set
                {
                    if(value)
                    {
                        // OR adds this bit and leaves the other bits as they are, so setting it
                        // twice has no further effect.
                        _style.RequiredLicense |= RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenDesktop;
                    }
                    else
                    {
                        // AND with the complement clears only this bit; for example,
                        // Desktop|Enterprise becomes Enterprise.
                        _style.RequiredLicense &= ~RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenDesktop;
                    }
                }
            }


            [LocalizableDescription("Str_RequiresNorvoFenProfessional_Description", typeof(Properties.Resources))]
            [LocalizableDisplayName("Str_RequiresNorvoFenProfessional_DisplayName", typeof(Properties.Resources))]
            [TypeConverter(typeof(Zeta.EnterpriseLibrary.Tools.BooleanLocalizedConverter))]
            [LocalizableCategory("Str_Category_RequiredLicense", typeof(Properties.Resources))]
            public bool RequiresNorvoFenProfessional
            {
                // Follows the same pattern with its own bit, so each of the three flags changes
                // independently of the others.
                get { return (_style.RequiredLicense & (RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenProfessional)) != 0; }
                set
                {
                    if (value)
                    {
                        _style.RequiredLicense |= RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenProfessional;
                    }
                    else
                    {
                        _style.RequiredLicense &= ~RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenProfessional;
                    }
                }
            }


            [LocalizableDisplayName("Str_RequiresNorvoFenEnterprise_DisplayName", typeof(Properties.Resources))]
            [TypeConverter(typeof(Zeta.EnterpriseLibrary.Tools.BooleanLocalizedConverter))]
            [LocalizableDescription("Str_RequiresNorvoFenEnterprise_Description", typeof(Properties.Resources))]
            [LocalizableCategory("Str_Category_RequiredLicense", typeof(Properties.Resources))]
            public bool RequiresNorvoFenEnterprise
            {
                // With a mask holding only Professional this reads false; checking it turns the
                // mask into Professional|Enterprise.
                get { return (_style.RequiredLicense & (RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenEnterprise)) != 0; }
                set
                {
                    if (value)
                    {
                        _style.RequiredLicense |= RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenEnterprise;
                    }
                    else
                    {
                        _style.RequiredLicense &= ~RuntimeBusinessLogic.Code.Licensing.LicenseCodes.NorvoFenEnterprise;
                    }
                }
            }
        }


        #endregion
    }
}
