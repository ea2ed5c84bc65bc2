/*
 * Wraps a text editor for a headline and adds a glyph button that opens a drop-down panel for the
 * headline's alignment, level and colour. Those three values live in an Infos instance. The panel,
 * a ConfigureHeadlineControl, is built the first time the button is pressed and is handed that
 * same instance. Any text edit or Infos assignment marks the control modified, which raises
 * ContentChanged. SetInformation loads a HeadlineInformation and then clears the flag, and
 * GetInformation builds a new one from the current state. The alignment value is also applied to
 * the editor's own text alignment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using ButtonPressedEventArgs = DevExpress.XtraEditors.Controls.ButtonPressedEventArgs;

using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline
{
    [global::System.ComponentModel.Designer(typeof(MySingleLineInputCustomerDesigner))]
    public partial class SingleHeadlineUserControlNew : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
    {
        #region InnerClass: Infos

        /// <summary>
        /// Every setter marks the owner modified, even when the new value equals the old one, so
        /// each assignment raises the owner's ContentChanged.
        /// </summary>
        internal sealed class Infos
        {
            #region Vars

            private readonly SingleHeadlineUserControlNew _owner;
            private string _align;
            private string _level;
            private string _color;

            #endregion

            #region Constr.

            public Infos(SingleHeadlineUserControlNew owner)
            {
                _owner = owner;
            }

            #endregion

            #region Props

            public string Align
            {
                get => _align;
                set
                {
                    _align = value;
                    ((IModifyAware) _owner).IsModified = true;
                }
            }

            public string Level
            {
                get => _level;
                set
                {
                    _level = value;
                    ((IModifyAware) _owner).IsModified = true;
                }
            }

            public string Color
            {
                get => _color;
                set
                {
                    _color = value;
                    ((IModifyAware) _owner).IsModified = true;
                }
            }

            #endregion
        }

        #endregion

        #region Ev.

        public event EventHandler ContentChanged;

        /// <summary>Raised with <see cref="ContentChanged"/>, for the field owners of the current editors.</summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        #endregion

        #region Vars

        /// <summary>
        /// Left null in design mode, so SetInformation, GetInformation and the drop-down only work
        /// at run time.
        /// </summary>
        private readonly Infos _infos;
        private bool _isModified;

        #endregion

        #region Constr.

        public SingleHeadlineUserControlNew()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                _infos = new Infos(this);
            }
        }

        #endregion

        #region Props

        /// <inheritdoc />
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        bool IModifyAware.IsModified
        {
            // Setting true raises ContentChanged on every call; setting false stays silent. This
            // lets SetInformation clear the flag without notifying listeners.
            set
            {
                _isModified = value;
                if (value)
                {
                    ContentChanged?.Invoke(this, EventArgs.Empty);
                    EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
                    EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
                }
            }

            get => _isModified;
        }

        /// <inheritdoc />
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.ComponentModel.DesignerSerializationVisibility(
            global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        object IGetSetValue.ControlValue
        {
            // The text is trimmed on read, so "  Title " is returned as "Title".
            get => DesignMode ? null : nameTextBox.Text.Trim();

            set
            {
                // The flag is set before the text is assigned. If the text actually changes,
                // nameTextBox_TextChanged sets it again, so ContentChanged can fire twice for one
                // assignment.
                if (!DesignMode)
                {
                    ((IModifyAware) this).IsModified = true;
                    nameTextBox.Text = value as string;
                    PerformUpdateUI(null);
                }
            }
        }

        public string CueText
        {
            get => nameTextBox.CueText;
            set => nameTextBox.CueText = value;
        }

        /// <summary>
        /// Only reads are trimmed: after setting " A ", the editor holds " A " but Text returns
        /// "A".
        /// </summary>
        public override string Text
        {
            get => nameTextBox.Text.Trim();
            set => nameTextBox.Text = value;
        }

        #endregion

        #region Methods

        public void Select(int start, int length)
        {
            nameTextBox.Select(start, length);
        }

        /// <summary>
        /// A null info clears the text and all three values. Each assignment raises ContentChanged,
        /// so listeners are notified during loading as well.
        /// </summary>
        public void SetInformation(HeadlineInformation info)
        {
            nameTextBox.Text = info?.Text?.Trim();

            _infos.Align = info?.Align;
            _infos.Level = info?.Level;
            _infos.Color = info?.Color;

            // Must come after the assignments above, because each of them sets the flag to true.
            // The backing field is written directly, so no further ContentChanged is raised.
            _isModified = false;

            // Only an already built panel needs refreshing. Otherwise it is initialized from
            // _infos when first opened.
            if (dropDownContainer.Controls.Count > 0)
            {
                ((ConfigureHeadlineControl) dropDownContainer.Controls[0]).Initialize(_infos);
            }

            checkSetAlign(info?.Align);
        }

        public HeadlineInformation GetInformation()
        {
            return new HeadlineInformation
            {
                Text = nameTextBox.Text.Trim(),
                Align = _infos.Align,
                Level = _infos.Level,
                Color = _infos.Color
            };
        }

        private void titleComboBox_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            checkInitializeDropDown();
            dropDown.ShowDropDown();
        }

        /// <summary>
        /// The panel is created once, and the container takes the panel's size. Because
        /// AlignChanged is subscribed only on creation, the handler is never attached twice.
        /// </summary>
        private void checkInitializeDropDown()
        {
            if (dropDownContainer.Controls.Count <= 0)
            {
                ConfigureHeadlineControl c = new ConfigureHeadlineControl {Dock = DockStyle.Fill};
                c.Initialize(_infos);
                dropDownContainer.Size = c.Size;
                dropDownContainer.Controls.Add(c);

                // Only the editor's displayed alignment is updated here; the handler reads the
                // value from the panel that raised the event.
                c.AlignChanged += (sender, args) => { checkSetAlign(((ConfigureHeadlineControl) sender).Align); };
            }
            else
            {
                ((ConfigureHeadlineControl) dropDownContainer.Controls[0]).Initialize(_infos);
            }
        }

        /// <summary>
        /// Matching ignores case. "Center" gives centred text and "RIGHT" gives right-aligned
        /// (Far). Null, "left" or any other value falls back to Default. UseTextOptions is set in
        /// every branch so that the chosen alignment takes effect.
        /// </summary>
        private void checkSetAlign(string align)
        {
            switch (align?.ToLowerInvariant())
            {
                case "center":
                    nameTextBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    nameTextBox.Properties.Appearance.Options.UseTextOptions = true;
                    break;

                case "right":
                    nameTextBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                    nameTextBox.Properties.Appearance.Options.UseTextOptions = true;
                    break;

                default:
                    nameTextBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Default;
                    nameTextBox.Properties.Appearance.Options.UseTextOptions = true;
                    break;
            }
        }

        #endregion

        #region Eventhandlers

        private void SingleHeadlineUserControlNew_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires for programmatic assignments too, including those made by SetInformation and
        /// ControlValue.
        /// </summary>
        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            ((IModifyAware) this).IsModified = true;
        }

        #endregion
    }
}
