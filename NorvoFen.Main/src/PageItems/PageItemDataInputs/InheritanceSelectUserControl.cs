/*
 * A one-checkbox WinForms control that lets a web page item be marked for inheritance and reports
 * the checkbox state as its value. The constructor picks the caption from the page item's
 * InheritedFromPageItemID, and for an item that already inherits it hides the checkbox and sets
 * ShouldHide. Callers read or write the value through ControlValue. A toggle of the checkbox
 * raises ValueChanged and refreshes the UI through PerformUpdateUI. The size overrides pin the
 * control's height to the checkbox's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.PageItems.PageItemDataInputs
{
    [Designer( typeof(MyButtonCustomerDesigner) )]
    public class InheritanceSelectUserControl: DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
    {
        private IContainer components;
        private MyCheckEdit inheritanceCheckEdit;

        #region  Constructor

        /// <summary>
        /// The block is skipped when DesignMode is true. For an ID of 5 the caption is
        /// SR_ArticleInherit and the checkbox is hidden. For 0 or a negative ID it is
        /// SR_ArticleEntail and the checkbox stays visible.
        /// </summary>
        public InheritanceSelectUserControl( WebPageItem pageItem )
        {
            InitializeComponent();
            if ( DesignMode == false )
            {
                inheritanceCheckEdit.Text = pageItem.InheritedFromPageItemID > 0
                    ? NorvoFen.Main.Properties.Resources.SR_ArticleInherit
                    : NorvoFen.Main.Properties.Resources.SR_ArticleEntail;

                if ( pageItem.InheritedFromPageItemID > 0 )
                {
                    inheritanceCheckEdit.Visible = false;
                    ShouldHide = true;
                }
            }
        }

        #endregion


        #region  DefaultMargin

        protected override Padding DefaultMargin
        {
            get { return MyTextEdit.DefMargin; }
        }

        #endregion

        #region IGetSetValue

        /// <summary>
        /// This is set only in the constructor, and the setter is private, so it holds for the
        /// whole life of the control.
        /// </summary>
        public bool ShouldHide { get; private set; }

        #endregion

        #region  Maximum and minimum sizes layouts MUST be overriden to fix vertical size (height)

        [EditorBrowsable( EditorBrowsableState.Never ), Browsable( false ),
         DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override System.Drawing.Size MaximumSize
        {
            // The width may stretch to 4096 but the height always follows the checkbox. A value
            // passed to the setter reaches the base class, yet this getter does not return it.
            get { return new System.Drawing.Size(4096, inheritanceCheckEdit.Height); }
            set { base.MaximumSize = value; }
        }

        [EditorBrowsable( EditorBrowsableState.Never ), Browsable( false ),
         DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override System.Drawing.Size MinimumSize
        {
            // The width may shrink to 30, while the height stays locked to the checkbox, as in
            // MaximumSize.
            get { return new System.Drawing.Size(30, inheritanceCheckEdit.Height); }
            set { base.MinimumSize = value; }
        }

        #endregion

        #region  Interface IGetSetValue

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public object ControlValue
        {
            get
            {
                return inheritanceCheckEdit.Checked;
            }

            set
            {
                // The incoming value goes through ConvertHelper.ToBoolean, so callers may pass
                // objects that are not bool.
                inheritanceCheckEdit.Checked = ConvertHelper.ToBoolean( value );
            }
        }

        #endregion

        #region  IModifyAware interface

        /// <summary>
        /// Nothing in this class sets IsModified; it holds whatever callers assign.
        /// </summary>
        public bool IsModified { get; set; }

        #endregion

        #region  Local events

        public event EventHandler ValueChanged;

        /// <summary>
        /// Subscribers are notified first, and then the UI is refreshed.
        /// </summary>
        protected virtual void OnValueChanged( EventArgs args )
        {
            if ( ValueChanged != null )
                ValueChanged( this, args );

            PerformUpdateUI( null );
        }

        #endregion

        #region  Event routines

        private void ItemTemplateSelectUserControl_Load( object sender, EventArgs e )
        {
            if ( DesignMode == false )
            {
                PerformUpdateUI( null );
            }
        }

        #endregion

        /// <summary>
        /// This is the only path in this class from a checkbox toggle to ValueChanged.
        /// </summary>
        private void inheritanceCheckEdit_CheckedChanged( object sender, EventArgs e )
        {
            OnValueChanged( EventArgs.Empty );
            PerformUpdateUI( null );
        }

        #region  Component designer generated code

        /// <summary>
        /// The components container is released only when disposing is true and the container is
        /// non-null; base disposal always follows.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The checkbox's 19 px height matches the control's own 19 px height. The CheckedChanged
        /// and Load handlers are wired before EndInit and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            inheritanceCheckEdit = new MyCheckEdit();
            ((ISupportInitialize)inheritanceCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // inheritanceCheckEdit
            // 
            inheritanceCheckEdit.Location = new Point( 0, 0 );
            inheritanceCheckEdit.Name = "inheritanceCheckEdit";
            inheritanceCheckEdit.Properties.Appearance.Font = new Font( "Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel );
            inheritanceCheckEdit.Properties.Appearance.Options.UseFont = true;
            inheritanceCheckEdit.Properties.AutoWidth = true;
            inheritanceCheckEdit.Properties.Caption = "<TEXT>";
            inheritanceCheckEdit.Size = new System.Drawing.Size( 72, 19 );
            inheritanceCheckEdit.TabIndex = 1;
            inheritanceCheckEdit.CheckedChanged += inheritanceCheckEdit_CheckedChanged;
            // 
            // InheritanceSelectUserControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font( "Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel );
            Appearance.ForeColor = Color.FromArgb( 54, 59, 67 );
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add( inheritanceCheckEdit );
            MaximumSize = new System.Drawing.Size( 2048, 19 );
            MinimumSize = new System.Drawing.Size( 100, 19 );
            Name = "InheritanceSelectUserControl";
            Size = new System.Drawing.Size( 327, 19 );
            Load += ItemTemplateSelectUserControl_Load;
            ((ISupportInitialize)inheritanceCheckEdit.Properties).EndInit();
            ResumeLayout( false );
            PerformLayout();
        }

        #endregion
    }
}
