/*
 * Lets the user pick a legal entity in a combo box, and swaps the text of each bound control to
 * that entity's entry in its multi-language text. ConnectWith stores the bindings and fills the
 * list. OnLoad selects the last chosen or the default entity and hooks change handlers that mark
 * the current entity as modified. On a selection change, text that was edited or forced is saved
 * into the previous entity's entry before the new entity's text is loaded. The same entity is then
 * pushed to sibling switch controls inside the same walled-garden container. GetBindedTextGroup
 * saves pending edits before it returns the texts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm.Traversing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.Helper;
using NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.UsageBinding;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor
{
	[Designer(typeof(MyButtonCustomerDesigner))]
	public class LegalEntitySwitchControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Set once the combo list has been filled; selection events that arrive before that are
		/// ignored.
		/// </summary>
		private bool _filled;
		private sealed class UsageBinderInfo
		{
			public IUsageBinder Binder { get; set; }
			public ConnectBindingInformation Info { get; set; }
			/// <summary>True once its change handler is attached, so a further OnLoad attaches none.</summary>
			public bool ValueChangesBound { get; set; }
			/// <summary>
			/// Flags per entity, keyed by the view model; true means the control was edited while
			/// that entity was selected. A missing key reads as null and counts as unmodified.
			/// </summary>
			public readonly ListDictionary ModifiedFlag = new ListDictionary();
		}

		public LegalEntitySwitchControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replays selection for every switch control in the container, this one included: each is
		/// filled and loaded, falls back to the first item when nothing is selected, then runs its
		/// selection logic so its bound controls show its entity's text.
		/// </summary>
		public void SimulateSelectedIndexChanged()
		{
			foreach (LegalEntitySwitchControl switchControl in InternalDropDowns)
			{
				switchControl.EnsureFilled();
				// Calling OnLoad again is harmless for the handlers, because ValueChangesBound
				// stops a second attach.
				switchControl.OnLoad(EventArgs.Empty);
				if (switchControl._comboBox.SelectedIndex < 0 && switchControl._comboBox.Properties.Items.Count > 0)
				{
					switchControl._comboBox.SelectedIndex = 0;
				}
				switchControl.SwitchBaseControl_SelectedIndexChanged(switchControl, EventArgs.Empty);
			}
		}

		private void SwitchBaseControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_filled) return;
			OnSelectedIndexChanged();
		}

		public LegalEntitySwitchControl ConnectWith(ConnectInformation info)
		{
			Info = info;
			info.BindingInformation.ForEach(i => _usageBinders.Add(new UsageBinderInfo { Binder = UsageBinderFactory.Create(i.BindedControl), Info = i }));
			// Fills only now that Info is set; OnCreateControl does nothing while Info is still
			// null.
			EnsureFilled();
			return this;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (!DesignModeHelper.IsDesignMode)
			{
				EnsureFilled();
			}
		}

		private ConnectInformation Info { get; set; }

		private void EnsureFilled()
		{
			if (!_filled && Info != null)
			{
				_filled = true;
				// _inLoad makes OnSelectedIndexChanged skip any selection change raised while
				// items are being added.
				_inLoad = true;
				doFillList();
				_inLoad = false;
			}
		}

		private void doFillList()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				// Every legal entity becomes a combo item, wrapped with the display kind from
				// Info.
				var wrappers = new ShopLegalEntityController(MainHost.Instance.ShopContext).GetAll().Select(l => l.ToViewModel(MainHost.Instance.ShopContext)).Select(l => new EntityWrapper(l, Info.DisplayKind));
				_comboBox.Properties.Items.AddRange(wrappers.Cast<object>().ToArray());
			}
		}

		private readonly List<UsageBinderInfo> _usageBinders = new List<UsageBinderInfo>();
		private bool _wasLoaded;
		private bool _inLoad;
		private bool _ignoreChange;
		private ShopLegalEntityViewModel _previouslySelectedLegalEntity;
		/// <summary>
		/// Static, so it is shared by every instance: the next control to load starts on the entity
		/// last chosen in any switch control. 0 means none, and OnLoad then falls back to the
		/// default entity.
		/// </summary>
		private static int _previousLegalEntityId;
		private MyComboBoxEdit _comboBox;
		private IContainer components = null;

		/// <summary>
		/// With the default entity selected, the live control text is checked, since edits may not
		/// be saved yet. Otherwise the stored entry under the default entity's code is checked. The
		/// result is true if any binding is empty.
		/// </summary>
		public bool IsDefaultEmpty
		{
			get
			{
				var shopContext = MainHost.Instance.ShopContext;
				var defaultEntity = new ShopLegalEntityController(shopContext).GetDefaultEntity();
				if (SelectedLegalEntity?.Model != null && SelectedLegalEntity.Model.ToViewModel(shopContext).Equals(defaultEntity.ToViewModel(shopContext)))
				{
					return _usageBinders.Any(b => string.IsNullOrWhiteSpace(b.Binder.Text));
				}
				return _usageBinders.Any(b => string.IsNullOrEmpty(b.Info?.BindedText[b.Info.Code(defaultEntity)]?.Text));
			}
		}

		/// <summary>
		/// Same check as IsDefaultEmpty, limited to bindings whose Key matches key through
		/// EqualsNoCase.
		/// </summary>
		public bool IsEmptyForKey(string key)
		{
			var shopContext = MainHost.Instance.ShopContext;
			var defaultEntity = new ShopLegalEntityController(shopContext).GetDefaultEntity();
			if (SelectedLegalEntity?.Model != null && SelectedLegalEntity.Model.ToViewModel(shopContext).Equals(defaultEntity.ToViewModel(shopContext)))
			{
				return _usageBinders.Any(b => b.Info.Key.EqualsNoCase(key) && string.IsNullOrWhiteSpace(b.Binder.Text));
			}
			return _usageBinders.Any(b => b.Info.Key.EqualsNoCase(key) && string.IsNullOrEmpty(b.Info?.BindedText[b.Info.Code(defaultEntity)]?.Text));
		}

		private void OnSelectedIndexChanged()
		{
			if (!_inLoad && !DesignModeHelper.IsDesignMode)
			{
				_usageBinders.ForEach(b =>
				{
					var info = b.Info;
					if (info != null && info.BindedControl != null && info.BindedText != null)
					{
						// Text is saved only when the selection really moved to another entity;
						// selecting the same entity again only reloads.
						if (_previouslySelectedLegalEntity != null && !(_previouslySelectedLegalEntity.Equals(SelectedLegalEntity)))
						{
							// Saved when the binder or Info forces it, or when the old entity is
							// flagged as modified; the flag is then reset either way.
							if (wantIgnoreModifyCheck(b) || (b.ModifiedFlag[_previouslySelectedLegalEntity] != null && (bool)b.ModifiedFlag[_previouslySelectedLegalEntity]))
							{
								b.Info.BindedText[b.Info.Code(_previouslySelectedLegalEntity)].Text = b.Binder.Text;
							}
							b.ModifiedFlag[_previouslySelectedLegalEntity] = false;
						}
						// Stops the binder's change handler from flagging the new entity as
						// modified during this programmatic load; finally resets the flag even if
						// the load throws.
						_ignoreChange = true;
						try
						{
							b.Binder.Text = b.Info.BindedText[b.Info.Code(SelectedLegalEntity)].Text;
						}
						finally
						{
							_ignoreChange = false;
						}
					}
				});
				// Siblings are moved to the same entity, and their own selection handlers then
				// save and load their bindings.
				NotifyOthersSelectedIndexChanged();
				_previouslySelectedLegalEntity = SelectedLegalEntity;
				// Kept for OnLoad of controls created later; no selection stores 0.
				_previousLegalEntityId = SelectedLegalEntity?.Model?.Id ?? 0;
				Info?.OnSelectedLegalEntityChanged?.Invoke();
				RealSelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		private bool wantIgnoreModifyCheck(UsageBinderInfo b)
		{
			return Info.IgnoreModifyCheck || b.Binder.IgnoreModifyCheck;
		}

		public event EventHandler RealSelectedIndexChanged;

		/// <summary>
		/// When allControls is true, texts are gathered from every switch control in the container,
		/// and each one first saves its pending edits.
		/// </summary>
		public MultiLanguageTextGroup GetBindedTextGroup(bool allControls = true)
		{
			return allControls ? MultiLanguageTextGroup.Create(InternalDropDowns.SelectMany(d => d.GetBindedText()))
					: MultiLanguageTextGroup.Create(GetBindedText());
		}

		private IEnumerable<MultiLanguageText> GetBindedText()
		{
			UpdateBindedText();
			return _usageBinders.Select(b => b.Info.BindedText);
		}

		/// <summary>
		/// Saves current control text into the selected entity's entry when forced or flagged, then
		/// clears the flag. Does nothing before OnLoad has finished.
		/// </summary>
		private void UpdateBindedText()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				if (_wasLoaded)
				{
					_usageBinders.ForEach(b =>
					{
						var info = b.Info;
						if (info != null && info.BindedControl != null && info.BindedText != null && SelectedLegalEntity != null)
						{
							if (wantIgnoreModifyCheck(b) || (b.ModifiedFlag[SelectedLegalEntity] != null && (bool)b.ModifiedFlag[SelectedLegalEntity]))
							{
								b.Info.BindedText[b.Info.Code(SelectedLegalEntity)].Text = b.Binder.Text;
							}
							b.ModifiedFlag[SelectedLegalEntity] = false;
						}
					});
				}
			}
		}

		/// <summary>
		/// Null in the designer or when no item is selected.
		/// </summary>
		public ShopLegalEntityViewModel SelectedLegalEntity => DesignModeHelper.IsDesignMode ? null : (_comboBox.SelectedItem as EntityWrapper)?.Model;

		/// <summary>
		/// Climbs parents up to the nearest ILegalEntityCumulationWalledGarden or the topmost
		/// control, then walks down collecting switch controls. Nested walled-garden containers get
		/// GoNextBrother, so their switch controls stay separate.
		/// </summary>
		private IEnumerable<LegalEntitySwitchControl> InternalDropDowns
		{
			get
			{
				var outer = Parent;
				while (outer?.Parent != null && !(outer is ILegalEntityCumulationWalledGarden)) outer = outer.Parent;
				var result = new List<LegalEntitySwitchControl>();
				outer?.Traverse(info =>
				{
					if (info.Control == outer || !(info.Control is ILegalEntityCumulationWalledGarden))
					{
						if (info.Control is LegalEntitySwitchControl button) result.Add(button);
					}
					else
					{
						info.TreeTraversalContinueType = ControlTraversalContinueType.GoNextBrother;
					}
				});
				return result;
			}
		}

		private void NotifyOthersSelectedIndexChanged()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				foreach (LegalEntitySwitchControl d in InternalDropDowns)
				{
					if (d != this) d.switchToLegalEntity(SelectedLegalEntity);
				}
			}
		}

		private void switchToLegalEntity(ShopLegalEntityViewModel lang)
		{
			// Finds the item whose wrapped model equals lang.
			_comboBox.SelectedIndex = _comboBox.Properties.Items.IndexOf(_comboBox.Properties.Items.Cast<EntityWrapper>().FirstOrDefault(wrapper => lang.Equals(wrapper.Model)));
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DesignModeHelper.IsDesignMode)
			{
				EnsureFilled();
				// Starts from the default entity and is replaced by the last chosen entity when an
				// id was stored.
				ShopLegalEntityViewModel previousLegalEntity = new ShopLegalEntityController(MainHost.Instance.ShopContext).GetDefaultEntity().ToViewModel(MainHost.Instance.ShopContext);
				if (_previousLegalEntityId > 0)
				{
					previousLegalEntity = new ShopLegalEntityController(MainHost.Instance.ShopContext).GetLegalEntityById(_previousLegalEntityId).ToViewModel(MainHost.Instance.ShopContext);
				}
				_comboBox.SelectedIndex = _comboBox.Properties.Items.IndexOf(_comboBox.Properties.Items.Cast<EntityWrapper>().FirstOrDefault(v => previousLegalEntity.Equals(v.Model)));
				if (_comboBox.SelectedIndex < 0)
				{
					// Falls back to the first item when the wanted entity is not in the list.
					_comboBox.SelectedIndex = 0;
				}

				// Recorded before the handlers are hooked, so the first switch saves edits under
				// this entity.
				_previouslySelectedLegalEntity = SelectedLegalEntity;
				_usageBinders.ForEach(b =>
				{
					if (!b.ValueChangesBound && b.Info.BindedControl != null)
					{
						b.ValueChangesBound = true;
						b.Binder.BindToValueChanges((sender, args) =>
						{
							if (_ignoreChange) return;
							// Edits are flagged under the entity selected at the moment of the
							// change.
							b.ModifiedFlag[SelectedLegalEntity] = true;
							Info?.OnEditValueChanged?.Invoke();
							TextHasChanged?.Invoke(this, EventArgs.Empty);
						});
					}
				});
				_wasLoaded = true;
			}
		}

		public event EventHandler TextHasChanged;

		/// <summary>
		/// Empties the bound controls and every language entry of each bound text. Binder.Text is
		/// set without _ignoreChange, so where a change event fires, the current entity is flagged
		/// as modified.
		/// </summary>
		public void ClearAll()
		{
			_usageBinders.ForEach(b =>
			{
				b.Binder.Text = null;
				b.Info.BindedText.Items.ForEach(i => i.Text = null);
			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_comboBox = new MyComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(_comboBox.Properties)).BeginInit();
			SuspendLayout();
			// 
			// _comboBox
			// 
			_comboBox.CueText = null;
			_comboBox.DisplayMember = null;
			_comboBox.Dock = DockStyle.Fill;
			_comboBox.Location = new System.Drawing.Point(0, 0);
			_comboBox.Name = "_comboBox";
			_comboBox.Properties.AllowFocused = false;
			_comboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			_comboBox.Properties.Appearance.Options.UseFont = true;
			_comboBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			_comboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			_comboBox.Properties.AutoHeight = false;
			_comboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			_comboBox.Properties.DropDownRows = 20;
			_comboBox.Properties.NullValuePrompt = null;
			_comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			_comboBox.Size = new System.Drawing.Size(209, 30);
			_comboBox.TabIndex = 0;
			_comboBox.SelectedIndexChanged += new System.EventHandler(SwitchBaseControl_SelectedIndexChanged);
			// 
			// LegalEntitySwitchControl
			// 
			Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(_comboBox);
			MaximumSize = new System.Drawing.Size(4096, 30);
			MinimumSize = new System.Drawing.Size(30, 30);
			Name = "LegalEntitySwitchControl";
			Size = new System.Drawing.Size(209, 30);
			((System.ComponentModel.ISupportInitialize)(_comboBox.Properties)).EndInit();
			ResumeLayout(false);
		}
	}
}
