/*
 * Edits one CSS gradient field held in a StringObjectDictionary under a field name, showing its
 * stop marks in a single-line gradient control. SetInformation must run first: it binds the
 * dictionary, field name and style, seeds defaults for new items and clears the modified flag.
 * Edit and delete requests from the gradient control change the stored model, set the modified
 * flag, redraw the stops and raise EditControlValueChanged. GetInformation copies the stored model
 * into another dictionary when the caller passes one that differs from the bound one.
 */
#region Using Directives

using System;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZetaLongPaths;

using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient;
using NorvoFen.RuntimeGui.MiscControls;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientEnterSingleLine;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;

#endregion

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssGradientSelect
    {
    public class CssGradientSelectUserControl : DevExpressXtraUserControlBase, IModifyAware
        {
        protected override Padding DefaultMargin => MyTextEdit.DefMargin;

        /// <summary>
        /// Bound by SetInformation and read by each later model lookup; they stay null until then.
        /// </summary>
        private StringObjectDictionary _values;
        private String _fieldName;
        private IArticleStyleLike _style;

        private IContainer components;
        private GradientEnterSingleLineControl gradientControl;

        public CssGradientSelectUserControl ()
            {
            InitializeComponent();
            }

        [Browsable ( false )]
        [EditorBrowsable ( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
        public override Size MaximumSize
            {
            // The getter ignores any stored value and fixes the height at 30 pixels, so the
            // control can only grow sideways; the setter still passes the value to the base.
            get => new Size(16384, 30);
            set => base.MaximumSize = value;
            }

        [Browsable ( false )]
        [EditorBrowsable ( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
        public override Size MinimumSize
            {
            // Same fixed 30-pixel height as MaximumSize, with a 10-pixel minimum width.
            get => new Size(10, 30);
            set => base.MinimumSize = value;
            }

        #region IModifyAware

        /// <summary>
        /// Set to true by the edit and delete handlers and reset to false by SetInformation.
        /// </summary>
        bool IModifyAware.IsModified { get; set; }

        #endregion

        public void Initialize ()
            {
            }

        public void GetInformation ( StringObjectDictionary values , String fieldName )
            {
            // This is a reference comparison, so nothing is copied for the bound dictionary: the
            // delete handler writes into it directly, and the edit dialog is given the same
            // dictionary.
            if (values != _values)
                {
                CssGradientModel model = CssGradientController.GetModel(_values , _fieldName);
                CssGradientController.PutModel(values , fieldName , model);
                }
            }

        public void SetInformation ( StringObjectDictionary values , String fieldName , IArticleStyleLike style, Boolean isNew)
            {
            _values = values;
            _fieldName = fieldName;
            _style = style;

            // Defaults are written before the modified flag is cleared below, so a new item starts
            // out unmodified.
            if (isNew)
                {
                // Defaults come from the style's field definition whose name matches
                // case-insensitively; First throws InvalidOperationException when none matches.
                CssGradientModel defaults = CssGradientController.GetDefaults(_style.FieldDefinitions.First(fd => fd.Name.EqualsNoCase(_fieldName)).Defaults);
                CssGradientController.PutModel(_values , _fieldName , defaults);
                }

            ((IModifyAware)this).IsModified = false;
            refreshGuiFields();
            }

        private void refreshGuiFields ()
            {
            var model = CssGradientController.GetModel(_values , _fieldName);
            var parsed = model.GetStopMarks();
            // The model's stored stops become control stop marks, and the base color is parsed
            // from its HTML form; when that conversion yields no value, default(Color) is passed.
            gradientControl.AddStopMarks(parsed.StopMarks.Select(s => new GradientStopMark 
                {
                Color = s.Color, PercentagePosition = s.PercentagePosition
                }).ToArray() , ZetaColorTools.ColorConvertingHelper.Instance.ConvertHtmlColorToColor(model.Color).GetValueOrDefault());
            updateButtons();
            }

        private void updateButtons ()
            {
            var model = CssGradientController.GetModel(_values , _fieldName);
            var parsed = model.GetStopMarks();
            // Delete is offered only while at least one stop mark is stored.
            gradientControl.DeleteButtonVisible = parsed.StopMarks.Any();
            PerformUpdateUI(null);
            }

        public override void DoUpdateUI ( UpdateUIInformation information )
            {
            // The base update runs only at runtime, not while the host is exiting, and only when
            // UuiController accepts the given information.
            if (!DesignMode)
                {
                if (!MainHost.Instance.IsExiting)
                    {
                    if (UuiController.ShouldProcess(information))
                        {
                        base.DoUpdateUI(information);
                        }
                    }
                }
            }

        private void gradientControl_WantEdit ( Object sender , EventArgs e )
            {
            // The dialog works on the bound dictionary and field, and the using block disposes the
            // form afterwards; any result other than OK leaves the flag and the display unchanged.
            using (var f = new CssGradientSelectEditForm())
                {
                f.SetInformation(_values, _fieldName);
                if (f.ShowDialog(this) == DialogResult.OK)
                    {
                    ((IModifyAware)this).IsModified = true;
                    refreshGuiFields();
                    EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
                    }
                }
            }

        private void gradientControl_WantDelete ( Object sender , EventArgs e )
            {
            CssGradientModel model = CssGradientController.GetModel(_values , _fieldName);
            // Only the color, gradient, repeat and size are cleared, and the model is then written
            // back under the same field name.
            model.Color = null;
            model.Gradient = null;
            model.Repeat = null;
            model.Size = null;
            CssGradientController.PutModel(_values , _fieldName , model);
            ((IModifyAware)this).IsModified = true;
            refreshGuiFields();
            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
            }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        protected override void Dispose ( Boolean disposing )
            {
            if (disposing && components != null)
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Builds the single child control at 270 by 30 to match the fixed height, anchors it to
        /// stretch horizontally, and wires its edit and delete requests to the handlers above.
        /// </summary>
        private void InitializeComponent ()
            {
            gradientControl = new GradientEnterSingleLineControl();
            SuspendLayout();
            // 
            // gradientControl
            // 
            gradientControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gradientControl.BackColor = Color.FromArgb(247, 247, 247);
            gradientControl.Location = new Point(0, 0);
            gradientControl.Name = "gradientControl";
            gradientControl.Size = new Size(270, 30);
            gradientControl.TabIndex = 0;
            gradientControl.WantEdit += gradientControl_WantEdit;
            gradientControl.WantDelete += gradientControl_WantDelete;
            // 
            // CssGradientSelectUserControl
            // 
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            // Automatic scaling is turned off, so the 14-pixel font and the 30-pixel height stay
            // as set.
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(gradientControl);
            Name = "CssGradientSelectUserControl";
            Size = new Size(270, 30);
            ResumeLayout(false);
            }
        }
    }
