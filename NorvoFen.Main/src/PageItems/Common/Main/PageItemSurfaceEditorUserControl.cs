/*
 * Builds editing controls for a list of style field definitions, lays them out, and moves values
 * between those controls and the page item being edited. Connect must run first. It stores the
 * owner and provider, picks the field definitions, creates the controls, and then builds the
 * layout and exchange collections from the same creation data. OnLoad then creates the layout
 * engine, runs any postponed exchange and raises AfterLoad. Reads and exchanges share a flag that
 * records whether the controls have received data yet. The modified state combines a local flag
 * with the state of each created control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageItems.Common.Creation;
using NorvoFen.Main.PageItems.Common.DataExchange;
using NorvoFen.Main.PageItems.Common.Layouting;
using NorvoFen.Main.PageItems.NonVisuals;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Skinning.CustomToolTip;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.PageItems.Common.Main
{
	/// <summary>
	/// Passes itself as host into every creation, exchange and layout context it builds, so the
	/// controllers call back into the explicit interface members below.
	/// </summary>
	public class PageItemSurfaceEditorUserControl : DevExpressXtraUserControlBase, IPseudoLayoutEngineHost,
	                                                IControlsCreationHost, IDataExchangeHost, IModifyAware
	{
		private readonly ToolTipController _toolTipController;
		/// <summary>
		/// Stays false until the first doExchangeControlsData finishes. Single-field reads pass it
		/// on but never set it.
		/// </summary>
		private bool _controlsInitialized;
		private FieldCreationInformationCollection _creationInformations;
		private string _debugName;
		private ItemExchangeInformationCollection _exchangeInformations;
		private WebStyleFieldDefinitionBase[] _fieldDefinitions;
		/// <summary>
		/// Reentrancy guard. Setting BackColor raises OnBackColorChanged, which calls
		/// applyDesignModeColor again.
		/// </summary>
		private bool _insideApplyDesignModeColor;
		/// <summary>
		/// Set once doCreateControls has run, and passed into each IntelligentGetFieldValue lookup.
		/// </summary>
		private bool _isCreated;
		private bool _isModified;
		private LayoutPseudoEngine _layoutEngine;
		private LayoutItemCollection _layoutItems;
		private List<NonVisualPageItemBase> _nonVisualPageItems;
		private IDynamicDialogPartOwner _owner;
		private WebStyleFieldDefinitionStyleGroup _parentGroup;
		private PostponedDataExchangeInfo _postPonedDataExchange;
		private IDynamicDialogPartProvider _provider;
		private WebStyleBase _style;
		private UIOptimizedFieldDefinitionCollection _uiFieldDefinitions;

		public PageItemSurfaceEditorUserControl()
		{
			// Outside design mode the background is forced transparent, autoscaling is turned off
			// and a tooltip controller is made. In design mode _toolTipController stays null.
			if (!DesignMode)
			{
				applyDesignModeColor();
				base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				_toolTipController = new MyToolTipController {NormalToolTipMaxWidth = 300};
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasEverConnected { get; private set; }

		/// <summary>
		/// Only readable from outside through IControlsCreationHost.WantHideLabels.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HideLabels { private get; set; }

		#region IControlsCreationHost Members

		bool IControlsCreationHost.WantHideLabels
		{
			get { return HideLabels; }
		}

		/// <summary>
		/// The list is created in Connect, so this only works after Connect.
		/// </summary>
		void IControlsCreationHost.RememberNonVisualPageItem(NonVisualPageItemBase item)
		{
			_nonVisualPageItems.Add(item);
		}

		public void ShowInfoText(string infoText)
		{
			if (infoText.StartsWith("http://") || infoText.StartsWith("https://"))
			{
				MainHost.Current.ShellExecute(infoText);
			}
			else if (infoText.StartsWith("www."))
			{
				MainHost.Current.ShellExecute("http://" + infoText);
			}
			else
			{
				var control = _owner.OwnerForm == null ? _owner.OwningControl : _owner.OwnerForm.OwnerForm;
				MainHost.Current.MessageBoxShow(control, makeDotEnd(infoText), RuntimeBaseConfiguration.
				                                	ApplicationTitle,
				                                System.Windows.Forms.
				                                	MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		#endregion

		#region IDataExchangeHost Members

		StringObjectDictionary IDataExchangeHost.ElementValues
		{
			get { return _provider.ElementValues; }
		}

		WebPage IDataExchangeHost.Page
		{
			get { return _provider.PageItem.Page; }
		}

		WebPageItem IDataExchangeHost.PageItem
		{
			get { return _provider.PageItem; }
		}

		/// <summary>
		/// Null when the owner has no owner form.
		/// </summary>
		string IDataExchangeHost.HeadlineText
		{
			get
			{
				if (_owner.OwnerForm != null)
				{
					return _owner.OwnerForm.HeadlineText;
				}
				else
				{
					return null;
				}
			}
		}

		#endregion

		#region IModifyAware Members

		/// <summary>
		/// Reports true if the local flag is set or any created control that implements
		/// IModifyAware is modified. Controls without the interface are ignored.
		/// </summary>
		bool IModifyAware.IsModified
		{
			get
			{
				if (_isModified)
				{
					return true;
				}
				
				if (_creationInformations != null)
				{
					return (from ci in _creationInformations
					        select (ci.Control as IModifyAware)).Any(modifyAware => modifyAware != null && modifyAware.IsModified);
				}
				else
				{
					return false;
				}
			}
			// Setting false clears the flag on every created IModifyAware control too. Setting
			// true only marks this control.
			set
			{
				_isModified = value;
				if (!_isModified && _creationInformations != null)
				{
					foreach (var ci in _creationInformations)
					{
						var modifyAware = ci.Control as IModifyAware;
						
						if (modifyAware != null)
						{
							modifyAware.IsModified = value;
						}
					}
				}
			}
		}

		#endregion

		#region IPseudoLayoutEngineHost Members

		int IPseudoLayoutEngineHost.WidestLabelWidth
		{
			get { return _owner.WidestLabelWidth; }
			set { _owner.WidestLabelWidth = value; }
		}

		string IPseudoLayoutEngineHost.DebugName
		{
			// Cached from the owning control's Name on first read, so a later rename is not seen.
			get { return _debugName ?? (_debugName = _owner.OwningControl.Name); }
		}

		public event EventHandler MinHeightOfHostControlSet;

		/// <summary>
		/// At top level (no parent group), a shortfall grows the owner form when it allows it. For
		/// example, Height 200, value 260 and AdditionalHeightDeltaAdd 10 give add = 70, which is
		/// added to both Height and MinimumSize.Height. The control must be anchored top and bottom
		/// or this throws. MinHeightOfHostControlSet is raised in this branch even when nothing
		/// grew.
		/// </summary>
		void IPseudoLayoutEngineHost.SetMinHeightOfHostControl(int value)
		{
			if (_parentGroup == null)
			{
				if (Height < value)
				{
					var form = _owner.OwnerForm;

					if (form != null)
					{
						bool isTop = (Anchor & System.Windows.Forms.AnchorStyles.Top) != 0;
						bool isBottom = (Anchor & System.Windows.Forms.AnchorStyles.Bottom) != 0;

						if (!isTop || !isBottom) throw new Exception("Docking must be at least top and bottom.");

						if (form.CanAdjustFormHeight)
						{
							var add = value - Height + _owner.AdditionalHeightDeltaAdd;
							form.OwnerForm.Height += add;
							form.OwnerForm.MinimumSize = new Size(form.OwnerForm.MinimumSize.Width,
							                                      form.OwnerForm.MinimumSize.Height + add);
						}
					}
				}

				var handler = MinHeightOfHostControlSet;
				if (handler != null) handler(this, System.EventArgs.Empty);
			}
			else
			{
				// Nested inside a group, the control only resizes when its parent is a
				// MyScrollableControl.
				var scrollable = Parent as MyScrollableControl;

				if (scrollable != null)
				{
					// Fits the height to the lowest child bottom. Max throws if there are no child
					// controls.
					Height = Controls.Cast<System.Windows.Forms.Control>().Max(y => y.Bottom);

					if (scrollable.VerticalScroll.Visible)
					{
						// When the vertical scrollbar shows, the width leaves room for it plus a
						// 12-pixel margin.
						Width = scrollable.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth - 12;
					}
				}
			}
		}

		System.Windows.Forms.ScrollableControl IPseudoLayoutEngineHost.OwningControl
		{
			get { return this; }
		}

		public bool NoLabels
		{
			get { return _owner.NoLabels; }
		}

		void IPseudoLayoutEngineHost.NotifyNeedLayout()
		{
			// _layoutEngine is created in OnLoad, so this needs the control to be loaded.
			_layoutEngine.PerformLayout();
		}

		WebStyleBase IPseudoLayoutEngineHost.Style
		{
			get { return _style; }
		}

		#endregion

		protected override void OnBackColorChanged(System.EventArgs e)
		{
			base.OnBackColorChanged(e);

			if (!DesignMode)
			{
				applyDesignModeColor();
			}
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);

			// Focus goes to the first tab-stop child in Controls collection order, not TabIndex
			// order.
			foreach (System.Windows.Forms.Control child in Controls)
			{
				if (child.TabStop)
				{
					child.Select();
					break;
				}
			}
		}

		private void applyDesignModeColor()
		{
			if (!_insideApplyDesignModeColor)
			{
				_insideApplyDesignModeColor = true;

				try
				{
					BackColor = Color.Transparent;
				}
				finally
				{
					_insideApplyDesignModeColor = false;
				}
			}
		}

		/// <summary>
		/// The order matters. _style and _parentGroup must be set before getFieldDefinitions reads
		/// them. Creation infos must exist before doCreateControls, whose FindControl searches
		/// them. Layout and exchange collections are built after the controls exist.
		/// </summary>
		public void Connect(IDynamicDialogPartOwner owner, IDynamicDialogPartProvider provider,
		                    WebStyleFieldDefinitionStyleGroup parentGroup)
		{
			_owner = owner;
			_provider = provider;
			_parentGroup = parentGroup;
			_style = provider.ElementStyle;

			_fieldDefinitions = getFieldDefinitions();
			_nonVisualPageItems = new List<NonVisualPageItemBase>();

			_uiFieldDefinitions = UIOptimizedFieldDefinitionCollection.Create(_fieldDefinitions);
			_creationInformations = FieldCreationInformationCollection.Create(_fieldDefinitions, this, _toolTipController, this);

			doCreateControls(true);

			_layoutItems = LayoutItemCollection.Create(_fieldDefinitions, _uiFieldDefinitions, _creationInformations);
			_exchangeInformations = ItemExchangeInformationCollection.Create(_fieldDefinitions, _creationInformations);
			HasEverConnected = true;
		}

		public bool ReadControlData(string key, out string value, bool onlyArticleStyle, bool wantValidate)
		{
			return doReadControlData(key, out value, onlyArticleStyle, wantValidate);
		}

		public void ExchangeControlsData(DataExchangeDirection exchangeDirection, bool onlyArticleStyle, bool wantValidate,
		                                 ISimpleLiveNameValueStorage liveOtherValues)
		{
			doExchangeControlsData(exchangeDirection, onlyArticleStyle, wantValidate, liveOtherValues);
		}

		/// <summary>
		/// Both template methods exchange only article-style fields, using the owner's live
		/// storage. This one fills controls from the item and the next reads them back.
		/// </summary>
		public void SetItemTemplateNew(bool wantValidate)
		{
			doExchangeControlsData(DataExchangeDirection.ToControlFromItem, true, wantValidate, _owner.LiveStorage);
		}

		public void GetItemTemplateNew(bool wantValidate)
		{
			doExchangeControlsData(DataExchangeDirection.FromControlToItem, true, wantValidate, _owner.LiveStorage);
		}

		private void doExchangeControlsData(DataExchangeDirection exchangeDirection, bool onlyArticleStyle,
		                                    bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
		{
			// The context captures the flag before the exchange, so the first exchange sees false.
			// If ExchangeData throws, the flag stays unchanged.
			var context = new ExchangeContext
				{
					ControlsInitialized = _controlsInitialized,
					Host = this
				};
			
			DataExchangeController.ExchangeData(_exchangeInformations, _creationInformations, exchangeDirection,
			                                    onlyArticleStyle, context, wantValidate, liveOtherValues);

			_controlsInitialized = true;
		}

		private bool doReadControlData(string key, out string value, bool onlyArticleStyle, bool wantValidate)
		{
			var context = new ExchangeContext
				{
					ControlsInitialized = _controlsInitialized,
					Host = this
				};

			return DataLiveReadController.ReadOneField(key, out value, _exchangeInformations, _creationInformations,
			                                           onlyArticleStyle, context, wantValidate);
		}

		private WebStyleFieldDefinitionBase[] getFieldDefinitions()
		{
			// A parent group takes precedence over the style, and its children are copied into a
			// new array. With neither, an empty array is returned. The style branch returns the
			// style's own array.
			if (_style == null && _parentGroup == null)
			{
				return new WebStyleFieldDefinitionBase[0];
			}
			else if (_parentGroup != null)
			{
				return new List<WebStyleFieldDefinitionBase>(_parentGroup.GetChildren()).ToArray();
			}
			else if (_style == null)
			{
				return new WebStyleFieldDefinitionBase[0];
			}
			else
			{
				return _style.FieldDefinitions;
			}
		}

		private void doCreateControls(bool create)
		{
			// FindControl returns the control of the first creation info whose StyleFieldID
			// matches, or null when none does.
			var context = new CreationContext
				{
					MainControl = this,
					WebProject = _owner.WebProject,
					Page = _owner.Page,
					PageItem = _owner.PageItemToEdit,
					FindControl =
						id => (from m in _creationInformations where m.StyleFieldID == id select m.Control).FirstOrDefault(),
					Owner = _owner,
					Provider = _provider,
					LayoutEngineHost = this
				};

			// The create argument is passed through unchanged; Connect always passes true.
			FieldCreationController.CreateFields(_fieldDefinitions, _uiFieldDefinitions, _creationInformations, create, context);

			_isCreated = true;
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			if (!DesignMode)
			{
				// Needs Connect to have run before load, because _layoutItems is built there.
				_layoutEngine = new LayoutPseudoEngine(this, _layoutItems.ToArray());

				if (_postPonedDataExchange != null)
				{
					var passedData = _postPonedDataExchange;
					// The field is cleared before the exchange runs, so a reentrant load cannot
					// repeat it.
					_postPonedDataExchange = null;
					doExchangeControlsData(passedData.ExchangeDirection, passedData.OnlyArticleStyle, passedData.WantValidate, _owner.LiveStorage);
				}

				var handler = AfterLoad;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}

		public event EventHandler AfterLoad;

		/// <summary>
		/// Null or empty text is returned as is. "Saved " becomes "Saved.". Text that already ends
		/// in a period after trimming is returned untrimmed.
		/// </summary>
		private static string makeDotEnd(string infoText)
		{
			if (string.IsNullOrEmpty(infoText) || infoText.Trim().EndsWith("."))
			{
				return infoText;
			}
			else
			{
				return infoText.Trim() + ".";
			}
		}

		/// <summary>
		/// The first creation info that reports success supplies the value. If none matches, the
		/// result is an empty string, not null.
		/// </summary>
		public string IntelligentGetFieldValue(string name)
		{
			string value;

			foreach (var ci in _creationInformations)
			{
				if (ci.IntelligentGetFieldValue(name, _isCreated, out value, _provider))
				{
					return value;
				}
			}

			return string.Empty;
		}
	}
}
