/*
 * Shows a set of tags as one line of upper-cased links separated by five spaces. The line sits in
 * a hyperlink child that is built lazily the first time it is needed. Clicking a link or setting
 * SelectedTag disables that link, enables all the others, stores the trimmed tag and raises
 * TagSelected. SetTags disposes the existing children and rebuilds the line from the new tags. A
 * flag stops link notifications from nesting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase {
	class TagFilterRootControl : Control {
		private string[] _tags;
		private string _selectedTag;

		public TagFilterRootControl() {
			if (!DesignModeHelper.IsDesignMode) {
				Enabled = true;
				Visible = true;
			}
		}

		public string SelectedTag {
			get {
				return _selectedTag;
			}
			// Matching ignores case and compares against the trimmed value. With no matching link
			// the field still changes, but no event is raised.
			private set {
				ensureControls();

				_selectedTag = value;
				var link = getTagLinkControl().Links.Cast<LinkLabel.Link>().FirstOrDefault(l => string.Equals(l.LinkData as string, value?.Trim(), StringComparison.InvariantCultureIgnoreCase));
				if (link != null) {
					NotifyLinkClicked(link);
				}
			}
		}

		/// <summary>
		/// A case-insensitive linear search that returns -1 when nothing matches.
		/// </summary>
		private int indexOf(string value) {
			for (var i = 0; i < _tags.Length; i++) {
				if (string.Equals(_tags[i], value, StringComparison.InvariantCultureIgnoreCase)) {
					return i;
				}
			}
			return -1;
		}

		public void SelectTagByIndex(int index) {
			// A negative index gives the first tag. An index past the end makes First() throw, as
			// does a call made before SetTags.
			SelectedTag = _tags.Skip(index).First();
		}

		protected override void OnPaintBackground(PaintEventArgs args) {
			base.OnPaintBackground(args);

			args.Graphics.FillRectangle(
				ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNewAppearanceInfos.CanvasBackgroundColor),
				args.ClipRectangle);
		}

		protected override void OnPaint(PaintEventArgs e) {
			// The link child is created here before base painting if SetTags has not already built
			// it.
			ensureControls();
			base.OnPaint(e);
		}

		/// <summary>
		/// This is set while a link notification runs, so a nested call returns at once.
		/// </summary>
		private bool _insideNotifyLinkClicked;

		private void ensureControls() {
			// The link child is built only when none exists, and its width comes from the
			// control's width at that moment.
			if (getTagLinkControl() == null) {
				var zahlEdit = new MySmallTransparentHyperLinkEdit {
					TabIndex = 0,
					Anchor = AnchorStyles.Top | AnchorStyles.Left,
					Left = 16,
					Top = 16,
					Width = Width - 16 - 16,
					LinkBehavior = LinkBehavior.NeverUnderline,
					ActiveLinkColor = ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNewAppearanceInfos.ActiveLinkColor,
					DisabledLinkColor = ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNewAppearanceInfos.DisabledLinkColor,
					LinkColor = ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNewAppearanceInfos.LinkColor,
					VisitedLinkColor = ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNewAppearanceInfos.VisitedLinkColor
				};

				if (_tags?.Length > 0) {
					var delimiter = new string(' ', 5);
					var links = new List<LinkLabel.Link>();
					var totalText = string.Empty;
					// For example, tags " a " and "bc" give the text "A     BC". The link for bc
					// starts at 8 - 2 = 6 and is 2 long, and LinkData keeps the trimmed tag in its
					// original case. Null or blank tags are skipped.
					foreach (var tag in _tags) {
						var cleanTag = tag?.Trim();
						if (!string.IsNullOrEmpty(cleanTag)) {
							if (totalText.Length > 0) {
								totalText += delimiter;
							}
							totalText += cleanTag.ToUpperInvariant();
							links.Add(new LinkLabel.Link(totalText.Length - cleanTag.Length, cleanTag.Length, cleanTag));
						}
					}
					zahlEdit.Text = totalText;
					foreach (var link in links) {
						zahlEdit.Links.Add(link);
					}
				}

				zahlEdit.LinkClicked += (_, args) => NotifyLinkClicked(args.Link);

				Controls.Add(zahlEdit);
			}
		}

		private void NotifyLinkClicked(LinkLabel.Link link) {
			if (_insideNotifyLinkClicked) {
				return;
			}

			_insideNotifyLinkClicked = true;
			ensureControls();

			// Re-enabling every link and then disabling the chosen one leaves exactly the selected
			// tag unclickable.
			foreach (LinkLabel.Link l in getTagLinkControl().Links) {
				l.Enabled = true;
			}

			link.Enabled = false;
			var tag = link.LinkData?.ToString();

			// The field is set directly, which avoids running the property setter again.
			_selectedTag = tag;
			NotifyTagSelected();

			_insideNotifyLinkClicked = false;
		}

		private MySmallTransparentHyperLinkEdit getTagLinkControl() {
			return Controls.OfType<MySmallTransparentHyperLinkEdit>().FirstOrDefault();
		}

		private void NotifyTagSelected() {
			if (TagSelected != null) {
				TagSelected.Invoke(this, EventArgs.Empty);
			}
		}

		private void NotifyNeedUpdateUI() {
			if (NeedUpdateUI != null) {
				NeedUpdateUI.Invoke(this, EventArgs.Empty);
			}
		}

		// Need Content Updates

		public event EventHandler NeedUpdateUI;

		public event EventHandler TagSelected;

		public void SetTags(IEnumerable<string> tags) {
			// A null sequence becomes an empty array, so the link line is built with no text.
			_tags = tags?.ToArray() ?? new string[] { };

			// The old children are disposed and removed, so ensureControls finds none and rebuilds
			// from the new tags.
			foreach (var control in Controls.OfType<Control>().ToList()) {
				control.Dispose();
			}
			Controls.Clear();
			ensureControls();
		}

		public string GetTagAtIndex(int index) {
			// Returns null for an index out of range or before SetTags.
			return ((index >= 0) && (_tags != null) && (index < _tags.Length)) ? _tags[index] : null;
		}
	}
}
