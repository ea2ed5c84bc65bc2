/*
 * Draws a skinned navigation list of tab pages and keeps it in step with an XtraTabControl. Rows
 * are drawn by hand: a skin image behind the selected or hovered row, then the row's text, with
 * the hovered row tracked from mouse moves. BindToTabControl fills the list with one row per
 * visible page that no WantPutTabPageToNavigationListView handler cancels. On its first call it
 * also hooks the list, tab control and form events. Selection flows both ways, and _ignoreChange
 * and _ownOrigin stop a change from echoing back. InitializeTabPage fires once per page, before
 * that page is first shown.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGroup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage
{
	public class MyArrowImageListBoxControl : ListBoxControl
	{
		public MyArrowImageListBoxControl()
		{
			DrawItem += OnDrawItem;
			MeasureItem += OnMeasureItem;
			// Both images are read from the current skin once, here; a later skin change does not
			// replace them.
			_cacheForSelectedItemImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X03;
			_cacheForHoverItemImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X04;
		}

		private void OnMeasureItem(object sender, MeasureItemEventArgs e)
		{
			// Every row is as tall as the selected-item image.
			e.ItemHeight = _cacheForSelectedItemImage.Height;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var viewInfo = GetViewInfo();

			var point = new System.Drawing.Point(e.X, e.Y);

			// A point over no item gives -1. The whole control is redrawn on every move, even when
			// the hovered row has not changed.
			var itemInfo = viewInfo.GetItemInfoByPoint(point);
			_hoverIndex = itemInfo?.Index ?? -1;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			if (_hoverIndex != -1)
			{
				_hoverIndex = -1;
				Invalidate(); // Redraw to remove hover
			}
		}

		private void OnDrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			var isSelected = e.State.HasFlag(DrawItemState.Selected);
			// A negative index never counts as hovered.
			var isHover = (e.Index >= 0 && e.Index == _hoverIndex);

			// Selection wins over hover; a row that is neither selected nor hovered is filled with
			// BackColor.
			if (isSelected)
			{
				ScaledImageDrawHelper.DrawImage(e.Graphics, _cacheForSelectedItemImage, new Padding(4, 4, 20, 4), e.Bounds, null);
			}
			else if (isHover)
			{
				ScaledImageDrawHelper.DrawImage(e.Graphics, _cacheForHoverItemImage, new Padding(4, 4, 20, 4), e.Bounds, null);
			}
			else
			{
				e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(BackColor), e.Bounds);
			}

			// Example with a row at (0, 0, 200, 30): the text box becomes (16, -10, 168, 40). It
			// ends 16 pixels short of the right edge, reaches 10 pixels above the row and keeps
			// the row's bottom, so centred text sits 5 pixels above the row's middle.
			var rect = e.Bounds;
			rect.Offset(16, -10);
			rect.Width -= 32;
			rect.Height -= -10;

			var infos = ProducerSkinManager.Instance.CurrentSkin.ArrowImageListBoxAppearanceInfos;
			using (var format = new System.Drawing.StringFormat { LineAlignment = System.Drawing.StringAlignment.Center })
				e.Graphics.DrawString(e.Item.ToString(), infos.Font,
					ProducerSkinManager.Instance.GetUntranslatedBrush(
						isSelected
							? infos.TextColorSelected
							: isHover
								? infos.TextColorHover
								: infos.TextColorNormal),
					rect,
					format);
			// Handled stops the stock item painting for this row.
			e.Handled = true;
		}

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			return new MyArrowImageListBoxControlViewInfo(this);
		}

		protected override BaseControlPainter CreatePainter()
		{
			return new MyArrowImageListBoxControlPainter();
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();
			if (DesignModeHelper.IsDesignMode)
				return;
			// Skipped in the designer, so designed values stay; at run time the border is removed
			// and the skin background is applied.
			BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			BackColor = ProducerSkinManager.Instance.CurrentSkin.ArrowImageListBoxAppearanceInfos.BackgroundColor;
		}

		public override System.Drawing.Color BackColor
		{
			// The colour always comes from the skin, and the setter ignores the value it is given.
			get { return ProducerSkinManager.Instance.CurrentSkin.ArrowImageListBoxAppearanceInfos.BackgroundColor; }
			set
			{
				base.BackColor = ProducerSkinManager.Instance.CurrentSkin.ArrowImageListBoxAppearanceInfos.BackgroundColor;
			}
		}

		private class TabListItemInfo
		{
			public XtraTabPage TabPage { get; set; }

			public override string ToString()
			{
				// A page whose first child is one of the arrow-dialog group controls is captioned
				// by that group's Tag string, or by its Text when the Tag is empty; other pages
				// use their own text. A doubled ampersand, which escapes a mnemonic, is turned
				// back into one.
				if (TabPage.Controls.Count > 0)
					if (TabPage.Controls[0] is MyGroupControlForArrowDialogs ||
						TabPage.Controls[0] is CustomGroup.ScrollableGroupForArrowDialogs.MyScrollableGroupControlForArrowDialogs)
					{
						var grp = TabPage.Controls[0];
						var tag = grp.Tag as string;
						if (string.IsNullOrEmpty(tag))
						{
							tag = grp.Text;
						}

						return tag.Replace("&&", "&");
					}

				return TabPage.Text.Replace("&&", "&");
			}
		}

		private readonly System.Drawing.Image _cacheForSelectedItemImage;
		private readonly System.Drawing.Image _cacheForHoverItemImage;
		/// <summary>
		/// _ignoreChange stops selection changes made by code from switching the tab; _ownOrigin
		/// stops a tab change started from the list from being mirrored back; _wasBoundBefore
		/// limits the event hooks to the first bind.
		/// </summary>
		private bool _ignoreChange;
		private bool _ownOrigin;
		private bool _wasBoundBefore;

		/// <summary>
		/// Pages that have already raised InitializeTabPage, compared by reference.
		/// </summary>
		private readonly List<XtraTabPage> _shownTabPages = new List<XtraTabPage>();
		private int _hoverIndex = -1;

		[Description("Fired before a tab page is added to the list view. Use this event to omit certain pages from being visible in the list.")]
		public event EventHandler<WantPutTabPageToNavigationListViewEventArgs> WantPutTabPageToNavigationListView;

		private void OnWantPutTabPageToNavigationListView(WantPutTabPageToNavigationListViewEventArgs args)
		{
			WantPutTabPageToNavigationListView?.Invoke(this, args);
		}

		protected void RefreshTabNavigationFromSelection(XtraTabControl tabControl, ListBoxControl listControl)
		{
			_ownOrigin = true;
			// An empty list selection selects the first tab page.
			if (listControl.SelectedItem == null)
			{
				tabControl.SelectedTabPageIndex = 0;
			}
			else
			{
				var itemInfo = (TabListItemInfo)listControl.SelectedItem;
				tabControl.SelectedTabPage = itemInfo.TabPage;
			}

			_ownOrigin = false;
		}

		public void BindToTabControl(MyHelperXtraTabControl tabControl)
		{
			using (new ControlRedrawPauser(this))
			{
				// Remembered so that a rebind keeps the same row when that row still exists.
				var previousSelectedIndex = SelectedIndex;

				_ignoreChange = true;
				Items.Clear();
				SelectedIndex = -1;
				foreach (var page in tabControl.TabPages.Cast<XtraTabPage>())
				{
					var pageVisible = page.PageVisible;

					var args = new WantPutTabPageToNavigationListViewEventArgs(page);
					// Hidden pages are left out without raising the event.
					if (pageVisible)
						OnWantPutTabPageToNavigationListView(args);

					if (pageVisible && !args.Cancel)
					{
						Items.Add(new TabListItemInfo { TabPage = page });
					}
				}


				// The handlers are hooked only on the first call and capture the tab control
				// passed then; later calls only refill the list and restore the selection.
				if (!_wasBoundBefore)
				{
					SelectedIndexChanged += (b, c) =>
					{
						if (!_ignoreChange)
							RefreshTabNavigationFromSelection(tabControl, this);
					};
					ConnectTabControlInitializingEvents(tabControl);
				}


				tabControl.TabStop = false;

				if (!_wasBoundBefore)
				{
					tabControl.KeyDown += (_, e) =>
					{
						if (e.KeyCode == Keys.Tab && e.Control)
						{
							e.Handled = true; // nicht weiterleiten
						}
					};
				}

				var formToAttachTo = tabControl.FindForm() as MyXtraForm;
				if (formToAttachTo != null && !_wasBoundBefore)
				{
					formToAttachTo.WantProcessDialogKey += (_, e) =>
					{
						// Keys.Back | Keys.LButton has the value of Keys.Tab, so this is Ctrl+Tab,
						// which moves to the next page and wraps from the last page to the first.
						// With Shift it moves back and wraps to the last page. Both step through
						// all tab pages, including unlisted ones.
						if (e.KeyData == (Keys.Back | Keys.LButton | Keys.Control))
						{
							var index = tabControl.SelectedTabPageIndex + 1;

							if (index >= tabControl.TabPages.Count)
								index = 0;
							if (index >= 0 && index < tabControl.TabPages.Count)
							{
								tabControl.SelectedTabPageIndex = index;
								e.Result = true;
							}
						}
						else if (e.KeyData == (Keys.Back | Keys.LButton | Keys.Shift | Keys.Control))
						{
							var index = tabControl.SelectedTabPageIndex - 1;
							if (index < 0)
								index = tabControl.TabPages.Count - 1;
							if (index >= 0 && index < tabControl.TabPages.Count)
							{
								tabControl.SelectedTabPageIndex = index;
								e.Result = true;
							}
						}
						else if (e.KeyData >= (Keys.Alt | Keys.D1) && e.KeyData <= (Keys.Alt | Keys.D9))
						{
							// Alt+1 to Alt+9 pick a page by position. Example: Alt+3 gives 51 - 49
							// = 2, the third page. The key is handled only for an index inside the
							// page count that differs from the current page.
							var index = (int)(e.KeyData & Keys.KeyCode) - ((int)Keys.D0 + 1);
							if (index >= 0 && index < tabControl.TabPages.Count)
							{
								if (index != tabControl.SelectedTabPageIndex)
								{
									tabControl.SelectedTabPageIndex = index;
									e.Result = true;
								}
							}
						}
					};
				}

				// Falls back to the first row, or to no selection when the list is empty. These
				// assignments run while _ignoreChange is set, so the tab control is not switched.
				if (previousSelectedIndex >= 0 && previousSelectedIndex < ItemCount)
				{
					SelectedIndex = previousSelectedIndex;
				}
				else if (ItemCount > 0)
				{
					SelectedIndex = 0;
				}
				else
				{
					SelectedIndex = -1;
				}

				if (!_wasBoundBefore)
				{
					tabControl.SelectedPageChanged += (_, e) =>
					{
						if (!_ownOrigin)
						{
							letListFollowTab(e.Page);
						}
					};
				}


				// Cleared only after the selection has been restored.
				_ignoreChange = false;


				_wasBoundBefore = true;
			}
		}


		private void letListFollowTab(XtraTabPage page)
		{
			// A page with no row, such as a hidden or cancelled one, leaves the list selection
			// unchanged.
			foreach (TabListItemInfo itemInfo in Items)
				if (itemInfo.TabPage == page)
				{
					_ignoreChange = true;
					SelectedItem = itemInfo;
					_ignoreChange = false;
					return;
				}
		}

		/// <summary>
		/// fired for tab pages before they showed up for the 1st time
		/// </summary>
		[Description("Fired before a tab page is shown for the very first time.")]
		public event EventHandler<InitializeTabPageEventArgs> InitializeTabPage;

		private void OnInitializeTabPage(InitializeTabPageEventArgs args)
		{
			InitializeTabPage?.Invoke(this, args);
		}

		protected void ConnectTabControlInitializingEvents(XtraTabControl tabControl)
		{
			// SelectedPageChanging runs before the new page appears, so handlers can fill the page
			// first.
			tabControl.SelectedPageChanging += (_, e) => initializeTabPageOnce(e.Page);

			// The page selected at binding is shown without a page change.
			if (tabControl.SelectedTabPage != null)
			{
				initializeTabPageOnce(tabControl.SelectedTabPage);
			}
		}

		private void initializeTabPageOnce(XtraTabPage page)
		{
			// Each page raises the event at most once for this control.
			if (!_shownTabPages.Contains(page))
			{
				_shownTabPages.Add(page);
				OnInitializeTabPage(new InitializeTabPageEventArgs(page));
			}
		}
	}
}
