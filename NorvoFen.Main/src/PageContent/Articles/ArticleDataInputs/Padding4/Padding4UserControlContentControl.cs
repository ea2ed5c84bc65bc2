/*
 * Lets the user edit four padding values (top, right, bottom, left), each made of a number in a
 * spin edit and a unit in a combo box. SetInformation keeps the caller's dictionary as the
 * original and edits a clone of it: fillToModel copies the controls into the clone, and only OK or
 * GetInformation write the result back to the original. User edits are debounced by a 200 ms
 * timer; when it fires, the control is marked modified and EditControlValueChanged is raised.
 * While "all same" is checked, the top editors drive the other three, which are disabled. The
 * _duringFill flag keeps change handling off while the controls are being loaded from the model.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using ZetaLongPaths;
    using NorvoFen.CommonInterfaces;
    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
    using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;
    using NorvoFen.RuntimeGui.MiscControls;

    /// <summary>
    /// Das Control zum Bearbeiten der vier Innenabstände (oben, rechts, unten, links).
    /// </summary>
    public class Padding4UserControlContentControl : DevExpressXtraUserControlBase, ISimpleEditControl, IModifyAware {
        /// <summary>
        /// Werte, die verwendet werden, um Dinge wie ClassNames etc. herauszufinden.
        /// </summary>
        private ISimpleLiveNameValueStorage _liveOtherValues;

        /// <summary>
        /// Die Werte.
        /// </summary>
        private StringObjectDictionary _values;

        /// <summary>
        /// Die Originalwerte.
        /// </summary>
        private StringObjectDictionary _originalValues;

        /// <summary>
        /// Der Name des Feldes, für welches diese Werte sind.
        /// </summary>
        private string _fieldName;

        /// <summary>
        /// Der Style.
        /// </summary>
        private IArticleStyleLike _style;

        /// <summary>
        /// Der Owner.
        /// </summary>
        private ISimpleEditControlOwner _owner;

        /// <summary>
        /// Die Initialisierung ist erfolgt.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Es soll nichts passieren.
        /// </summary>
        private bool _noChangeTimer;

        /// <summary>
        /// Während dem Befüllen.
        /// </summary>
        private bool _duringFill = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="Padding4UserControlContentControl"/> class.
        /// </summary>
        public Padding4UserControlContentControl() {
            // The designer code gives every spin edit a value of 10, so the texts are cleared
            // below after the unit lists are filled.
            this.InitializeComponent();
            if (DesignModeHelper.IsDesignMode == false) {
                // Each unit combo gets the same unit list; design mode is skipped so the designer
                // can show the control without the runtime helpers.
                CssComboBoxUnitHelper.FillCssUnits(this.paddingLeftUnitControl, true, false);
                CssComboBoxUnitHelper.FillCssUnits(this.paddingTopUnitControl, true, false);
                CssComboBoxUnitHelper.FillCssUnits(this.paddingRightUnitControl, true, false);
                CssComboBoxUnitHelper.FillCssUnits(this.paddingBottomUnitControl, true, false);

                // Clearing here changes edit values, but _duringFill starts out true, so the
                // change handlers only refresh the UI and start no timer.
                this.paddingLeftSpinEdit.Text = null;
                this.paddingTopSpinEdit.Text = null;
                this.paddingRightSpinEdit.Text = null;
                this.paddingBottomSpinEdit.Text = null;

                this.paddingLeftUnitControl.Text = null;
                this.paddingTopUnitControl.Text = null;
                this.paddingRightUnitControl.Text = null;
                this.paddingBottomUnitControl.Text = null;

                // Links each spin edit to the unit combo on its own side through the helper.
                CssComboBoxUnitHelper.BindEnsureUnitHandler(this.paddingLeftSpinEdit, this.paddingLeftUnitControl);
                CssComboBoxUnitHelper.BindEnsureUnitHandler(this.paddingRightSpinEdit, this.paddingRightUnitControl);
                CssComboBoxUnitHelper.BindEnsureUnitHandler(this.paddingTopSpinEdit, this.paddingTopUnitControl);
                CssComboBoxUnitHelper.BindEnsureUnitHandler(this.paddingBottomSpinEdit, this.paddingBottomUnitControl);
            }
        }

        /// <summary>
        /// Wenn sich etwas am Editcontrol geändert hat.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        /// <summary>
        /// True, wenn Werte gesetzt wurden.
        /// </summary>
        bool IModifyAware.IsModified {
            // Set back to false by SetInformation after loading and set to true by
            // handleChangeTimerFinished, so it reflects only edits made after the last load.
            get; set;
        }

        /// <summary>
        /// Sets the owner.
        /// </summary>
        /// <param name="owner">The owner.</param>
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner) {
            // Stays null until this is called; notifyEditControlValueChanged then skips the owner
            // and still raises the event.
            this._owner = owner;
        }

        /// <summary>
        /// Notify edit control value changed.
        /// </summary>
        private void notifyEditControlValueChanged() {
            // Marks the owner as modified before listeners are told, so handlers of the event
            // already see that state.
            this._owner?.ModificationController.MarkAsModified(false);
            this.EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        /// <summary>
        /// Setzt die Information.
        /// </summary>
        /// <param name="values">Die WerteCollection.</param>
        /// <param name="fieldName">Das FeldName.</param>
        /// <param name="articleStyle">Der ArticleStyle.</param>
        /// <param name="isNew">Wenn das Control erstmalig benutzt wird.</param>
        /// <param name="liveOtherValues">Live other values.</param>
        internal void SetInformation(StringObjectDictionary values, string fieldName, IArticleStyleLike articleStyle, bool isNew, ISimpleLiveNameValueStorage liveOtherValues) {
            this._liveOtherValues = liveOtherValues;
            // Edits go to this clone; the caller's dictionary stays unchanged until
            // doFillToModelForOK writes into _originalValues.
            this._values = (StringObjectDictionary)values.Clone();
            this._originalValues = values;
            this._fieldName = fieldName;
            this._style = articleStyle;
            // Has to run after _values and _fieldName are set, because on the first call it loads
            // the controls from them and writes them back.
            this.checkInitialize();
            if (isNew == true) {
                // For a new item the defaults come from the style's field definition whose name
                // matches case-insensitively; First throws if no definition matches.
                var m = Padding4SelectController.GetDefaults(this._style.FieldDefinitions.First(fd => fd.Name.EqualsNoCase(this._fieldName)).Defaults);
                Padding4SelectController.PutModel(this._values, this._fieldName, m);
            } else {
                // absichtlich leer...
            }
            // Loaded values are unchanged; a user edit marks them in handleChangeTimerFinished.
            ((IModifyAware)this).IsModified = false;

            // Loads the controls again so that the defaults just stored are shown; this runs on
            // every call, not only the first.
            this.FillItemToControls();
            // Raised even though nothing is marked modified, so listeners see the freshly loaded
            // values.
            this.notifyEditControlValueChanged();
        }

        /// <summary>
        /// Sets the item. (macht hier nichts).
        /// </summary>
        /// <param name="item">Das fragliche Item.</param>
        void ISimpleEditControl.SetItem(LayoutConfigurationItem item) {
            // macht hier nichts...
        }

        /// <summary>
        /// Wenn auf OK geklickt wurde.
        /// </summary>
        public event EventHandler OKClicked;

        /// <summary>
        /// Wenn das DropDown geöffnet werden soll.
        /// </summary>
        public event EventHandler NeedOpenDropDown;

        /// <summary>
        /// Beim click auf OK.
        /// </summary>
        /// <param name="sender">Der Sender.</param>
        /// <param name="e">Die Eventargs.</param>
        private void CmdOK_Click(object sender, EventArgs e) {
            // The values are written to the original dictionary before OKClicked is raised, so
            // handlers of that event can already read the result.
            this.doFillToModelForOK();
            this.OKClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <returns>DasModel.</returns>
        public Padding4SelectModel GetModel() {
            // Copies the current controls into the working copy first, so the result is up to date
            // even if the debounce timer has not fired yet.
            this.fillToModel();
            return Padding4SelectController.GetModel(this._values, this._fieldName);
        }

        /// <summary>
        /// Sets the model.
        /// </summary>
        /// <param name="model">Das Model.</param>
        public void SetModel(Padding4SelectModel model) {
            // Saves the flag and forces it on, so any change handler that is not suppressed by
            // _duringFill handles its change at once instead of starting the timer. The flag is
            // restored at the end, which lets calls nest.
            var save = this._noChangeTimer;
            this._noChangeTimer = true;
            // Unchecked first so that setting the top value does not copy it to the other sides,
            // and so that those sides are editable again.
            this.allSameCheckEdit.Checked = false;

            // Split yields a nullable number in Item1 and a unit in Item2. Here name holds the
            // left side, thumb the right, bg the top and auth the bottom.
            var name = Padding4SelectHelper.Split(model?.PaddingLeft);
            var thumb = Padding4SelectHelper.Split(model?.PaddingRight);
            var bg = Padding4SelectHelper.Split(model?.PaddingTop);
            var auth = Padding4SelectHelper.Split(model?.PaddingBottom);

            // A side with no result clears both number and unit; a side with only a unit clears
            // just the number and keeps the unit.
            if (name != null) {
                if (name.Item1.HasValue) {
                    this.paddingLeftSpinEdit.Value = name.Item1.Value;
                } else {
                    this.paddingLeftSpinEdit.Text = null;
                }

                this.paddingLeftUnitControl.Text = name.Item2;
            } else {
                this.paddingLeftSpinEdit.Text = null;
                this.paddingLeftUnitControl.Text = null;
            }

            if (bg != null) {
                if (bg.Item1.HasValue) {
                    this.paddingTopSpinEdit.Value = bg.Item1.Value;
                } else {
                    this.paddingTopSpinEdit.Text = null;
                }
                this.paddingTopUnitControl.Text = bg.Item2;
            } else {
                this.paddingTopSpinEdit.Text = null;
                this.paddingTopUnitControl.Text = null;
            }

            if (thumb != null) {
                if (thumb.Item1.HasValue) {
                    this.paddingRightSpinEdit.Value = thumb.Item1.Value;
                } else {
                    this.paddingRightSpinEdit.Text = null;
                }

                this.paddingRightUnitControl.Text = thumb.Item2;
            } else {
                this.paddingRightSpinEdit.Text = null;
                this.paddingRightUnitControl.Text = null;
            }

            if (auth != null) {
                if (auth.Item1.HasValue) {
                    this.paddingBottomSpinEdit.Value = auth.Item1.Value;
                } else {
                    this.paddingBottomSpinEdit.Text = null;
                }

                this.paddingBottomUnitControl.Text = auth.Item2;
            } else {
                this.paddingBottomSpinEdit.Text = null;
                this.paddingBottomUnitControl.Text = null;
            }
            // Restores the caller's setting instead of setting false, so a caller that already had
            // the flag on keeps it.
            this._noChangeTimer = save;
        }

        /// <summary>
        /// Do fill to model for o k.
        /// </summary>
        private void doFillToModelForOK() {
            // The original dictionary is updated through the working copy, so the controls, the
            // clone and the original all end up holding the same padding model.
            this.fillToModel();
            var m = Padding4SelectController.GetModel(this._values, this._fieldName);
            Padding4SelectController.PutModel(this._originalValues, this._fieldName, m);
        }

        /// <summary>
        /// Füllt die Information auf die Kontrollen.
        /// </summary>
        public override void FillItemToControls() {
            base.FillItemToControls();
            // Keeps the change handlers from starting the timer or marking the control modified
            // while SetModel sets each editor.
            this._duringFill = true;
            var m = Padding4SelectController.GetModel(this._values, this._fieldName);
            this.SetModel(m);

            // Refreshes the enabled and visible states once the values are in place, before change
            // handling is switched back on.
            this.PerformUpdateUI(null);
            this._duringFill = false;
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        /// <param name="information">The information.</param>
        public override void DoUpdateUI(UpdateUIInformation information) {
            // Does nothing in the designer, while the application is exiting, or when the
            // UI-update controller says to skip this update.
            if (DesignModeHelper.IsDesignMode == true || MainHost.Instance.IsExiting == true || this.UuiController.ShouldProcess(information) == false) {
                return;
            }

            base.DoUpdateUI(information);

            // The top editors are never disabled because, while all sides are the same, they are
            // the source the others are copied from.
            var editable = this.allSameCheckEdit.Checked == false;

            this.paddingLeftSpinEdit.Enabled = editable;
            this.paddingLeftUnitControl.Enabled = editable;

            this.paddingRightSpinEdit.Enabled = editable;
            this.paddingRightUnitControl.Enabled = editable;

            this.paddingBottomSpinEdit.Enabled = editable;
            this.paddingBottomUnitControl.Enabled = editable;

            // The top delete button depends only on content, so it is shown even in all-same mode.
            this.topDeleteHoverButtonControl.Visible = string.IsNullOrEmpty(this.paddingTopSpinEdit.Text) == false || string.IsNullOrEmpty(this.paddingTopUnitControl.Text) == false;
            // The other delete buttons also need the side to be editable. For example, with "all
            // same" checked and top set to 5 px, only the top button is visible.
            this.leftDeleteHoverButtonControl.Visible = editable && (string.IsNullOrEmpty(this.paddingLeftSpinEdit.Text) == false || string.IsNullOrEmpty(this.paddingLeftUnitControl.Text) == false);
            this.rightDeleteHoverButtonControl.Visible = editable && (string.IsNullOrEmpty(this.paddingRightSpinEdit.Text) == false || string.IsNullOrEmpty(this.paddingRightUnitControl.Text) == false);
            this.bottomDeleteHoverButtonControl.Visible = editable && (string.IsNullOrEmpty(this.paddingBottomSpinEdit.Text) == false || string.IsNullOrEmpty(this.paddingBottomUnitControl.Text) == false);
        }

        /// <summary>
        /// Checks the initialize.
        /// </summary>
        private void checkInitialize() {
            // Only the first SetInformation call fills the lists and runs a load and write-back
            // round trip; later calls skip this.
            if (this._initialized == false) {
                this._initialized = true;
                this.InitiallyFillLists();
                this.FillItemToControls();
                this.fillToModel();
                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Handles the EditValueChanged event of the spinEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void spinEdit_EditValueChanged(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode == false) {
                // Edits caused by loading are ignored here; the UI refresh below still runs in
                // both cases.
                if (this._duringFill == false) {
                    // Only a change to the top editor spreads to the other sides. The changes this
                    // causes come back here with another sender, so they do not spread again.
                    if (this.allSameCheckEdit.Checked == true && sender == this.paddingTopSpinEdit) {
                        this.makeAllTheSame();
                    }
                    // When SetModel has the flag on, each change is stored and reported at once;
                    // otherwise the timer is restarted to combine a burst of changes.
                    if (this._noChangeTimer == true) {
                        this.handleChangeTimerFinished();
                    } else {
                        this.startChangedTimer();
                    }
                }

                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Comboes the box_ edit value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboBox_EditValueChanged(object sender, EventArgs e) {
            // Same flow as the spin edit handler, with the top unit combo as the only source that
            // spreads to the other sides.
            if (DesignModeHelper.IsDesignMode == false) {
                if (this._duringFill == false) {
                    if (this.allSameCheckEdit.Checked == true && sender == this.paddingTopUnitControl) {
                        this.makeAllTheSame();
                    }
                    if (this._noChangeTimer == true) {
                        this.handleChangeTimerFinished();
                    } else {
                        this.startChangedTimer();
                    }
                }

                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Alls the same check edit_ checked changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void allSameCheckEdit_CheckedChanged(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode == false) {
                if (this._duringFill == false) {
                    // Refreshed before copying so that the other sides are already disabled or
                    // enabled when their values change.
                    this.PerformUpdateUI(null);

                    // Unchecking copies nothing back, so the other sides keep the values they got
                    // from the top.
                    if (this.allSameCheckEdit.Checked == true) {
                        this.makeAllTheSame();
                    }

                    if (this._noChangeTimer == true) {
                        this.handleChangeTimerFinished();
                    } else {
                        this.startChangedTimer();
                    }
                }

                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Makes all the same.
        /// </summary>
        private void makeAllTheSame() {
            // EditValue is copied, so a cleared top number also clears the other three.
            this.paddingRightSpinEdit.EditValue = this.paddingTopSpinEdit.EditValue;
            this.paddingBottomSpinEdit.EditValue = this.paddingTopSpinEdit.EditValue;
            this.paddingLeftSpinEdit.EditValue = this.paddingTopSpinEdit.EditValue;

            // Each assignment raises the combo's change handler, which starts the debounce timer
            // again or handles the change at once.
            this.paddingRightUnitControl.Text = this.paddingTopUnitControl.Text;
            this.paddingBottomUnitControl.Text = this.paddingTopUnitControl.Text;
            this.paddingLeftUnitControl.Text = this.paddingTopUnitControl.Text;
        }

        /// <summary>
        /// Fills to model.
        /// </summary>
        private void fillToModel() {
            var m = Padding4SelectController.GetModel(this._values, this._fieldName);
            // If the working copy has no model for this field, the controls are not written
            // anywhere.
            if (m == null) {
                return;
            }

            // Each side is rebuilt from the spin edit's text and value together with its unit
            // text; PutModel below stores the result under the field name.
            m.PaddingTop = Padding4SelectHelper.BuildOne(this.paddingTopSpinEdit.Text, this.paddingTopSpinEdit.Value, this.paddingTopUnitControl.Text);
            m.PaddingBottom = Padding4SelectHelper.BuildOne(this.paddingBottomSpinEdit.Text, this.paddingBottomSpinEdit.Value, this.paddingBottomUnitControl.Text);
            m.PaddingLeft = Padding4SelectHelper.BuildOne(this.paddingLeftSpinEdit.Text, this.paddingLeftSpinEdit.Value, this.paddingLeftUnitControl.Text);
            m.PaddingRight = Padding4SelectHelper.BuildOne(this.paddingRightSpinEdit.Text, this.paddingRightSpinEdit.Value, this.paddingRightUnitControl.Text);

            Padding4SelectController.PutModel(this._values, this._fieldName, m);
        }

        /// <summary>
        /// Startets the changed timer.
        /// </summary>
        private void startChangedTimer() {
            // Stopping before starting restarts the interval: changes at 0 ms and 150 ms give a
            // single tick at 350 ms.
            this.changedTimer.Stop();
            this.changedTimer.Start();
        }

        /// <summary>
        /// Handles the Tick event of the changedTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void changedTimer_Tick(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode == false) {
                // Stopped right away, so each burst of changes leads to one tick only.
                this.changedTimer.Stop();

                this.handleChangeTimerFinished();
            }
        }

        /// <summary>
        /// Handles the change timer finished.
        /// </summary>
        private void handleChangeTimerFinished() {
            ((IModifyAware)this).IsModified = true;
            // The modified flag is set before the values are stored and the event is raised, so
            // listeners can check it.
            this.fillToModel();
            this.notifyEditControlValueChanged();
        }

        /// <summary>
        /// Gets the information.
        /// </summary>
        public void GetInformation(StringObjectDictionary values, string fieldName) {
            // Always updates the original dictionary first, even when the caller passes another
            // one.
            this.doFillToModelForOK();
            // Compared by reference; when the caller passes a dictionary other than the working
            // copy, the model is also put there under the caller's field name.
            if (values != this._values) {
                var m = Padding4SelectController.GetModel(this._values, this._fieldName);
                Padding4SelectController.PutModel(values, fieldName, m);
            }
        }

        private void topDeleteHoverButtonControl_DeleteClick(object sender, EventArgs e) {
            // Focus is taken away before the editors on this side are cleared.
            this.ActiveControl = null;

            // Clearing text and value raises the normal change handling, which reports the change
            // and hides this button on the next UI update. In all-same mode, clearing the top also
            // clears the other sides.
            this.paddingTopSpinEdit.Text = null;
            this.paddingTopSpinEdit.EditValue = null;
            // Resets the spin edit's own modified flag, because it was cleared from code and not
            // by typing.
            this.paddingTopSpinEdit.IsModified = false;
            this.paddingTopUnitControl.Text = null;
        }

        private void rightDeleteHoverButtonControl_DeleteClick(object sender, EventArgs e) {
            this.ActiveControl = null;

            this.paddingRightSpinEdit.Text = null;
            this.paddingRightSpinEdit.EditValue = null;
            this.paddingRightSpinEdit.IsModified = false;
            this.paddingRightUnitControl.Text = null;
        }

        private void leftDeleteHoverButtonControl_DeleteClick(object sender, EventArgs e) {
            this.ActiveControl = null;

            this.paddingLeftSpinEdit.Text = null;
            this.paddingLeftSpinEdit.EditValue = null;
            this.paddingLeftSpinEdit.IsModified = false;
            this.paddingLeftUnitControl.Text = null;
        }

        private void bottomDeleteHoverButtonControl_DeleteClick(object sender, EventArgs e) {
            this.ActiveControl = null;

            this.paddingBottomSpinEdit.Text = null;
            this.paddingBottomSpinEdit.EditValue = null;
            this.paddingBottomSpinEdit.IsModified = false;
            this.paddingBottomUnitControl.Text = null;
        }

        private MyCheckEdit allSameCheckEdit;
        /// <summary>
        /// Runs at a 200 ms interval and is used only to debounce edits; it is created in the
        /// components container.
        /// </summary>
        private Timer changedTimer;
        private MySimpleButton CmdOK;
        /// <summary>
        /// Each spin edit allows an empty value and two decimal places within the range of -1000 to
        /// 1000.
        /// </summary>
        private MySpinEdit paddingTopSpinEdit;
        private MyComboBoxEdit paddingTopUnitControl;
        private MyComboBoxEdit paddingRightUnitControl;
        private MySpinEdit paddingRightSpinEdit;
        private MyComboBoxEdit paddingLeftUnitControl;
        private MySpinEdit paddingLeftSpinEdit;
        private MyComboBoxEdit paddingBottomUnitControl;
        private MySpinEdit paddingBottomSpinEdit;
        private DeleteHoverButtonControl leftDeleteHoverButtonControl;
        private DeleteHoverButtonControl topDeleteHoverButtonControl;
        private DeleteHoverButtonControl bottomDeleteHoverButtonControl;
        private DeleteHoverButtonControl rightDeleteHoverButtonControl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components container owns the change timer, so disposing the container also
            // disposes the timer.
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.allSameCheckEdit = new MyCheckEdit();
            this.changedTimer = new Timer(this.components);
            this.CmdOK = new MySimpleButton();
            this.paddingTopSpinEdit = new MySpinEdit();
            this.paddingTopUnitControl = new MyComboBoxEdit();
            this.paddingRightUnitControl = new MyComboBoxEdit();
            this.paddingRightSpinEdit = new MySpinEdit();
            this.paddingLeftUnitControl = new MyComboBoxEdit();
            this.paddingLeftSpinEdit = new MySpinEdit();
            this.paddingBottomUnitControl = new MyComboBoxEdit();
            this.paddingBottomSpinEdit = new MySpinEdit();
            this.leftDeleteHoverButtonControl = new DeleteHoverButtonControl();
            this.topDeleteHoverButtonControl = new DeleteHoverButtonControl();
            this.bottomDeleteHoverButtonControl = new DeleteHoverButtonControl();
            this.rightDeleteHoverButtonControl = new DeleteHoverButtonControl();
            ((ISupportInitialize)(this.allSameCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.paddingTopSpinEdit)).BeginInit();
            ((ISupportInitialize)(this.paddingTopSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.paddingTopUnitControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.paddingRightUnitControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.paddingRightSpinEdit)).BeginInit();
            ((ISupportInitialize)(this.paddingRightSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.paddingLeftUnitControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.paddingLeftSpinEdit)).BeginInit();
            ((ISupportInitialize)(this.paddingLeftSpinEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.paddingBottomUnitControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.paddingBottomSpinEdit)).BeginInit();
            ((ISupportInitialize)(this.paddingBottomSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // allSameCheckEdit
            // 
            this.allSameCheckEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.allSameCheckEdit.Location = new Point(16, 143);
            this.allSameCheckEdit.Name = "allSameCheckEdit";
            this.allSameCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.allSameCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.allSameCheckEdit.Properties.AutoWidth = true;
            this.allSameCheckEdit.Properties.Caption = "Alle gleich";
            this.allSameCheckEdit.Size = new Size(84, 19);
            this.allSameCheckEdit.TabIndex = 13;
            this.allSameCheckEdit.CheckedChanged += new EventHandler(this.allSameCheckEdit_CheckedChanged);
            // 
            // changedTimer
            // 
            this.changedTimer.Interval = 200;
            this.changedTimer.Tick += new EventHandler(this.changedTimer_Tick);
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CmdOK.Appearance.Options.UseFont = true;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.CmdOK.ImeMode = ImeMode.NoControl;
            this.CmdOK.InternalCaptionOffset = new Point(0, 0);
            this.CmdOK.InternalImageOffset = new Point(0, 0);
            this.CmdOK.Location = new Point(361, 139);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new Size(93, 26);
            this.CmdOK.TabIndex = 12;
            this.CmdOK.Text = "OK";
            this.CmdOK.WantDrawFocusRectangle = true;
            this.CmdOK.Click += new EventHandler(this.CmdOK_Click);
            // 
            // paddingTopSpinEdit
            // 
            this.paddingTopSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            this.paddingTopSpinEdit.Location = new Point(163, 16);
            this.paddingTopSpinEdit.Name = "paddingTopSpinEdit";
            this.paddingTopSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            this.paddingTopSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paddingTopSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.paddingTopSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.paddingTopSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingTopSpinEdit.Properties.AutoHeight = false;
            this.paddingTopSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.paddingTopSpinEdit.Properties.Mask.EditMask = "f2";
            this.paddingTopSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.paddingTopSpinEdit.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.paddingTopSpinEdit.Size = new Size(76, 30);
            this.paddingTopSpinEdit.TabIndex = 0;
            this.paddingTopSpinEdit.EditValueChanged += new EventHandler(this.spinEdit_EditValueChanged);
            // 
            // paddingTopUnitControl
            // 
            this.paddingTopUnitControl.CueText = null;
            this.paddingTopUnitControl.DisplayMember = null;
            this.paddingTopUnitControl.Location = new Point(240, 16);
            this.paddingTopUnitControl.Name = "paddingTopUnitControl";
            this.paddingTopUnitControl.Properties.AllowFocused = false;
            this.paddingTopUnitControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paddingTopUnitControl.Properties.Appearance.Options.UseFont = true;
            this.paddingTopUnitControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.paddingTopUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingTopUnitControl.Properties.AutoHeight = false;
            this.paddingTopUnitControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.paddingTopUnitControl.Properties.DropDownRows = 20;
            this.paddingTopUnitControl.Properties.NullValuePrompt = null;
            this.paddingTopUnitControl.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.paddingTopUnitControl.Size = new Size(70, 30);
            this.paddingTopUnitControl.TabIndex = 1;
            this.paddingTopUnitControl.EditValueChanged += new EventHandler(this.comboBox_EditValueChanged);
            // 
            // paddingRightUnitControl
            // 
            this.paddingRightUnitControl.CueText = null;
            this.paddingRightUnitControl.DisplayMember = null;
            this.paddingRightUnitControl.Location = new Point(387, 53);
            this.paddingRightUnitControl.Name = "paddingRightUnitControl";
            this.paddingRightUnitControl.Properties.AllowFocused = false;
            this.paddingRightUnitControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paddingRightUnitControl.Properties.Appearance.Options.UseFont = true;
            this.paddingRightUnitControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.paddingRightUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingRightUnitControl.Properties.AutoHeight = false;
            this.paddingRightUnitControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.paddingRightUnitControl.Properties.DropDownRows = 20;
            this.paddingRightUnitControl.Properties.NullValuePrompt = null;
            this.paddingRightUnitControl.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.paddingRightUnitControl.Size = new Size(70, 30);
            this.paddingRightUnitControl.TabIndex = 4;
            this.paddingRightUnitControl.EditValueChanged += new EventHandler(this.comboBox_EditValueChanged);
            // 
            // paddingRightSpinEdit
            // 
            this.paddingRightSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            this.paddingRightSpinEdit.Location = new Point(310, 53);
            this.paddingRightSpinEdit.Name = "paddingRightSpinEdit";
            this.paddingRightSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            this.paddingRightSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paddingRightSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.paddingRightSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.paddingRightSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingRightSpinEdit.Properties.AutoHeight = false;
            this.paddingRightSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.paddingRightSpinEdit.Properties.Mask.EditMask = "f2";
            this.paddingRightSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.paddingRightSpinEdit.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.paddingRightSpinEdit.Size = new Size(76, 30);
            this.paddingRightSpinEdit.TabIndex = 3;
            this.paddingRightSpinEdit.EditValueChanged += new EventHandler(this.spinEdit_EditValueChanged);
            // 
            // paddingLeftUnitControl
            // 
            this.paddingLeftUnitControl.CueText = null;
            this.paddingLeftUnitControl.DisplayMember = null;
            this.paddingLeftUnitControl.Location = new Point(93, 53);
            this.paddingLeftUnitControl.Name = "paddingLeftUnitControl";
            this.paddingLeftUnitControl.Properties.AllowFocused = false;
            this.paddingLeftUnitControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paddingLeftUnitControl.Properties.Appearance.Options.UseFont = true;
            this.paddingLeftUnitControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.paddingLeftUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingLeftUnitControl.Properties.AutoHeight = false;
            this.paddingLeftUnitControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.paddingLeftUnitControl.Properties.DropDownRows = 20;
            this.paddingLeftUnitControl.Properties.NullValuePrompt = null;
            this.paddingLeftUnitControl.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.paddingLeftUnitControl.Size = new Size(70, 30);
            this.paddingLeftUnitControl.TabIndex = 10;
            this.paddingLeftUnitControl.EditValueChanged += new EventHandler(this.comboBox_EditValueChanged);
            // 
            // paddingLeftSpinEdit
            // 
            this.paddingLeftSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            this.paddingLeftSpinEdit.Location = new Point(16, 53);
            this.paddingLeftSpinEdit.Name = "paddingLeftSpinEdit";
            this.paddingLeftSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            this.paddingLeftSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paddingLeftSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.paddingLeftSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.paddingLeftSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingLeftSpinEdit.Properties.AutoHeight = false;
            this.paddingLeftSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.paddingLeftSpinEdit.Properties.Mask.EditMask = "f2";
            this.paddingLeftSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.paddingLeftSpinEdit.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.paddingLeftSpinEdit.Size = new Size(76, 30);
            this.paddingLeftSpinEdit.TabIndex = 9;
            this.paddingLeftSpinEdit.EditValueChanged += new EventHandler(this.spinEdit_EditValueChanged);
            // 
            // paddingBottomUnitControl
            // 
            this.paddingBottomUnitControl.CueText = null;
            this.paddingBottomUnitControl.DisplayMember = null;
            this.paddingBottomUnitControl.Location = new Point(240, 89);
            this.paddingBottomUnitControl.Name = "paddingBottomUnitControl";
            this.paddingBottomUnitControl.Properties.AllowFocused = false;
            this.paddingBottomUnitControl.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paddingBottomUnitControl.Properties.Appearance.Options.UseFont = true;
            this.paddingBottomUnitControl.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.paddingBottomUnitControl.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingBottomUnitControl.Properties.AutoHeight = false;
            this.paddingBottomUnitControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.paddingBottomUnitControl.Properties.DropDownRows = 20;
            this.paddingBottomUnitControl.Properties.NullValuePrompt = null;
            this.paddingBottomUnitControl.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.paddingBottomUnitControl.Size = new Size(70, 30);
            this.paddingBottomUnitControl.TabIndex = 7;
            this.paddingBottomUnitControl.EditValueChanged += new EventHandler(this.comboBox_EditValueChanged);
            // 
            // paddingBottomSpinEdit
            // 
            this.paddingBottomSpinEdit.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            this.paddingBottomSpinEdit.Location = new Point(163, 89);
            this.paddingBottomSpinEdit.Name = "paddingBottomSpinEdit";
            this.paddingBottomSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            this.paddingBottomSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.paddingBottomSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.paddingBottomSpinEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            this.paddingBottomSpinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paddingBottomSpinEdit.Properties.AutoHeight = false;
            this.paddingBottomSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.paddingBottomSpinEdit.Properties.Mask.EditMask = "f2";
            this.paddingBottomSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.paddingBottomSpinEdit.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.paddingBottomSpinEdit.Size = new Size(76, 30);
            this.paddingBottomSpinEdit.TabIndex = 6;
            this.paddingBottomSpinEdit.EditValueChanged += new EventHandler(this.spinEdit_EditValueChanged);
            // 
            // leftDeleteHoverButtonControl
            // 
            this.leftDeleteHoverButtonControl.BackColor = Color.Transparent;
            this.leftDeleteHoverButtonControl.Cursor = Cursors.Hand;
            this.leftDeleteHoverButtonControl.Location = new Point(167, 60);
            this.leftDeleteHoverButtonControl.Name = "leftDeleteHoverButtonControl";
            this.leftDeleteHoverButtonControl.Size = new Size(16, 16);
            this.leftDeleteHoverButtonControl.TabIndex = 11;
            this.leftDeleteHoverButtonControl.TabStop = false;
            this.leftDeleteHoverButtonControl.DeleteClick += new EventHandler(this.leftDeleteHoverButtonControl_DeleteClick);
            // 
            // topDeleteHoverButtonControl
            // 
            this.topDeleteHoverButtonControl.BackColor = Color.Transparent;
            this.topDeleteHoverButtonControl.Cursor = Cursors.Hand;
            this.topDeleteHoverButtonControl.Location = new Point(313, 23);
            this.topDeleteHoverButtonControl.Name = "topDeleteHoverButtonControl";
            this.topDeleteHoverButtonControl.Size = new Size(16, 16);
            this.topDeleteHoverButtonControl.TabIndex = 2;
            this.topDeleteHoverButtonControl.TabStop = false;
            this.topDeleteHoverButtonControl.DeleteClick += new EventHandler(this.topDeleteHoverButtonControl_DeleteClick);
            // 
            // bottomDeleteHoverButtonControl
            // 
            this.bottomDeleteHoverButtonControl.BackColor = Color.Transparent;
            this.bottomDeleteHoverButtonControl.Cursor = Cursors.Hand;
            this.bottomDeleteHoverButtonControl.Location = new Point(313, 96);
            this.bottomDeleteHoverButtonControl.Name = "bottomDeleteHoverButtonControl";
            this.bottomDeleteHoverButtonControl.Size = new Size(16, 16);
            this.bottomDeleteHoverButtonControl.TabIndex = 8;
            this.bottomDeleteHoverButtonControl.TabStop = false;
            this.bottomDeleteHoverButtonControl.DeleteClick += new EventHandler(this.bottomDeleteHoverButtonControl_DeleteClick);
            // 
            // rightDeleteHoverButtonControl
            // 
            this.rightDeleteHoverButtonControl.BackColor = Color.Transparent;
            this.rightDeleteHoverButtonControl.Cursor = Cursors.Hand;
            this.rightDeleteHoverButtonControl.Location = new Point(460, 60);
            this.rightDeleteHoverButtonControl.Name = "rightDeleteHoverButtonControl";
            this.rightDeleteHoverButtonControl.Size = new Size(16, 16);
            this.rightDeleteHoverButtonControl.TabIndex = 5;
            this.rightDeleteHoverButtonControl.TabStop = false;
            this.rightDeleteHoverButtonControl.DeleteClick += new EventHandler(this.rightDeleteHoverButtonControl_DeleteClick);
            // 
            // Padding4UserControlContentControl
            // 
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.rightDeleteHoverButtonControl);
            this.Controls.Add(this.bottomDeleteHoverButtonControl);
            this.Controls.Add(this.topDeleteHoverButtonControl);
            this.Controls.Add(this.leftDeleteHoverButtonControl);
            this.Controls.Add(this.paddingRightUnitControl);
            this.Controls.Add(this.paddingLeftSpinEdit);
            this.Controls.Add(this.paddingRightSpinEdit);
            this.Controls.Add(this.paddingLeftUnitControl);
            this.Controls.Add(this.paddingBottomUnitControl);
            this.Controls.Add(this.paddingBottomSpinEdit);
            this.Controls.Add(this.paddingTopSpinEdit);
            this.Controls.Add(this.paddingTopUnitControl);
            this.Controls.Add(this.allSameCheckEdit);
            this.Controls.Add(this.CmdOK);
            this.MaximumSize = new Size(490, 186);
            this.MinimumSize = new Size(490, 186);
            this.Name = "Padding4UserControlContentControl";
            this.Padding = new Padding(16);
            this.Size = new Size(490, 186);
            ((ISupportInitialize)(this.allSameCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingTopSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingTopSpinEdit)).EndInit();
            ((ISupportInitialize)(this.paddingTopUnitControl.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingRightUnitControl.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingRightSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingRightSpinEdit)).EndInit();
            ((ISupportInitialize)(this.paddingLeftUnitControl.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingLeftSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingLeftSpinEdit)).EndInit();
            ((ISupportInitialize)(this.paddingBottomUnitControl.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingBottomSpinEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.paddingBottomSpinEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
