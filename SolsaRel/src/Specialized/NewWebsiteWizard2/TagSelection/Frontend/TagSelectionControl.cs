/*
 * Owner-drawn control listing a two-level tag tree, with an embedded filter box and a fixed import
 * entry below. The State flags on the BackendTagWrapper objects built by SetTags form the whole
 * selection model; mouse handlers and SelectTagByIndex change them and OnPaint renders them.
 * OnPaint also stores each item's rectangles, which hitTest reads, so hits refer to the last
 * paint. Typing restarts a timer whose tick switches filter mode; while filtering, the list is
 * hidden and tag selection is not reported.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using ZetaLongPaths;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButtonEdit;
using SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendViewInfos;
using EltaTor.Common;
using EltaTor.Common.Collections;

namespace SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.Frontend
{
	public class TagSelectionControl : Control
	{
		private MyButtonEdit _filterTextBox;
		private Timer _filterTimer;
		/// <summary>
		/// True while the trimmed filter text has at least _minimumCharactersForSearch characters;
		/// it hides the list, blocks TagSelected and makes hitTest ignore tags.
		/// </summary>
		private bool _isFilterActive;
		/// <summary>
		/// Set around programmatic text changes so EditValueChanged does not restart the timer; the
		/// previous value is restored afterwards rather than forced to false.
		/// </summary>
		private bool _ignoreFilterEvents;
		private const int _minimumCharactersForSearch = 1;

		/// <summary>
		/// Path reported for the import entry in place of a tag path.
		/// </summary>
		public const string ImportLinkTagName = "-1";

		public TagSelectionControl()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				DoubleBuffered = true;
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				SetStyle(ControlStyles.StandardClick, true);
				Enabled = true;
				Visible = true;
				UpdateStyles();
			}
		}

		public event EventHandler NeedUpdateUI;
		public event EventHandler<TagSelectedEventArgs> TagSelected;
		public event EventHandler ImportSelected;
		public event EventHandler<FilterChangedEventArgs> FilterChanged;

		/// <summary>
		/// Extra entry drawn below the filter box; it has no underlying node, so buildFullTagPath
		/// handles it separately.
		/// </summary>
		private BackendTagWrapper ImportLink
		{
			get;
			set;
		}

		private BackendTagWrapper[] Tags
		{
			get;
			set;
		}

		/// <summary>
		/// Rebuilds all wrappers on each call, dropping earlier selection, hover and expansion; a
		/// null sequence leaves Tags null.
		/// </summary>
		public void SetTags(IEnumerable<INode<string>> tags)
		{
			// The counters are captured by the lambdas and ToArray runs them at once in order, so
			// main tags get 0, 1, 2 and each tag's children restart at 0.
			var index = 0;
			Tags = tags?.Select(tag =>
			{
				var result = new BackendTagWrapper()
				{
					Index = index++,
					State = ItemState.None,
					Tag = null,
					TagName = tag.Data,
					UnderlyingTag = tag
				};

				var childIndex = 0;
				result.Children =
					tag.AllChildren.Nodes.Select(
						child => new BackendTagWrapper()
						{
							Index = childIndex++,
							State = ItemState.None,
							Tag = null,
							TagName = child.Data,
							UnderlyingTag = child,
							Parent = result
						}).ToArray();

				return result;
			}).ToArray();

			ImportLink = new BackendTagWrapper()
			{
				State = ItemState.None,
				Tag = null,
				TagName = "Website importieren"
			};

			// The filter box and its timer are created only on the first call; later calls keep
			// them together with the typed text.
			if (_filterTextBox == null)
			{
				// With the system mouse-hover time as interval and every edit restarting the
				// timer, the filter is evaluated only after typing pauses.
				_filterTimer = new Timer() { Interval = SystemInformation.MouseHoverTime };
				_filterTimer.Tick += (sender, args) =>
				{
					_filterTimer.Stop();

					notifyNeedFilter();
					notifyNeedUpdateUI();
				};

				_filterTextBox = new MyButtonEdit()
				{
					CueText = "Suchen",
					Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
				};

				_filterTextBox.Properties.AllowFocused = false;
				_filterTextBox.Properties.Buttons.Clear();
				_filterTextBox.Properties.Buttons.AddRange(new[]
				{
					new EditorButton(ButtonPredefines.Delete),
					new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter, NewWebsiteWizard2ResourcesHolder.FilterGlass)
				});

				_filterTextBox.PreviewKeyDown += (sender, e) =>
				{
					// Return is claimed as an input key here and marked handled in KeyDown, so the
					// edit box keeps it.
					e.IsInputKey = e.KeyCode == Keys.Return || e.KeyCode == Keys.Return;
				};
				_filterTextBox.KeyDown += (sender, e) =>
				{
					e.Handled = (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return);
				};

				_filterTextBox.EditValueChanged += (sender, args) =>
				{
					_filterTimer.Stop();
					if (!_ignoreFilterEvents)
						_filterTimer.Start();
				};
				_filterTextBox.ButtonClick += (sender, args) =>
				{
					_filterTimer.Stop();

					// Button 0 is the Delete button added first and clears the search; the glyph
					// button evaluates the filter at once instead of waiting for the timer.
					if (args.Button.Index == 0)
						clearSearch();
					else
						doSearch();

					notifyNeedUpdateUI();
				};

				Controls.Add(_filterTextBox);
			}

			Invalidate();
			Update();
		}

		/// <summary>
		/// Entering filter mode raises FilterChanged and clears Selected and Expanded on every
		/// item; leaving it ensures something is selected and reports that item through
		/// TagSelected.
		/// </summary>
		private void notifyNeedFilter()
		{
			this._isFilterActive = this._filterTextBox.Text.Trim().Length >= _minimumCharactersForSearch;
			var selectedTag = GetSelectedTag();

			if (_isFilterActive)
			{
				FilterChanged?.Invoke(this, new FilterChangedEventArgs(_filterTextBox.Text.Trim(), _isFilterActive));

				Tags.ForEach(tag =>
				{
					tag.State &= ~ItemState.Selected;
					tag.State &= ~ItemState.Expanded;

					tag.Children.ForEach(childTag =>
					{
						childTag.State &= ~ItemState.Selected;
					});
				});

				ImportLink.State &= ~ItemState.Selected;
			}
			else
			{
				// Falls back to the first main tag, e.g. when entering filter mode earlier had
				// cleared every selection.
				if (selectedTag == null)
				{
					SelectTagByIndex(0, -1);
					selectedTag = GetSelectedTag();
				}

				notifyTagSelected(new TagSelectedEventArgs(buildFullTagPath(selectedTag), selectedTag.Children?.Length ?? 0));

				if (selectedTag == this.ImportLink)
				{
					ImportLink.State |= ItemState.Selected;
				}
				else
				{
					ImportLink.State &= ~ItemState.Selected;
				}
			}

			Invalidate();
			Update();
		}

		private void doSearch()
		{
			notifyNeedFilter();
		}

		/// <summary>
		/// Does nothing for empty or whitespace text; otherwise empties the box without starting
		/// the timer and leaves filter mode immediately.
		/// </summary>
		private void clearSearch()
		{
			if (_filterTextBox.Text.Trim().Length > 0)
			{
				var oldIgnoreFilterEvents = _ignoreFilterEvents;

				_ignoreFilterEvents = true;
				_filterTextBox.Text = string.Empty;
				_ignoreFilterEvents = oldIgnoreFilterEvents;

				notifyNeedFilter();

				Invalidate();
				Update();
			}
		}

		/// <summary>
		/// Full path of the selected item, ImportLinkTagName for the import entry, or null when
		/// nothing is selected.
		/// </summary>
		public string SelectedTag
		{
			get
			{
				var selectedTag = GetSelectedTag();

				if (selectedTag != null)
				{
					return buildFullTagPath(selectedTag);
				}

				return null;
			}
		}

		/// <summary>
		/// Searches main tags in order, each before its own children, then the import entry; the
		/// first item with Selected wins.
		/// </summary>
		internal BackendTagWrapper GetSelectedTag()
		{
			foreach (var mainTag in Tags)
			{
				if (mainTag.State.HasFlag(ItemState.Selected))
				{
					return mainTag;
				}

				foreach (var subTag in mainTag.Children)
				{
					if (subTag.State.HasFlag(ItemState.Selected))
					{
						return subTag;
					}
				}
			}

			if (ImportLink.State.HasFlag(ItemState.Selected))
			{
				return ImportLink;
			}

			return null;
		}

		/// <summary>
		/// Every main tag's state is overwritten with None, clearing hover and expansion. The
		/// matched tag is selected itself when childIndex is negative or it has no children, and
		/// expanded if it has any; otherwise its children are reset and the one at childIndex is
		/// selected with the parent expanded. E.g. (1, 0) selects the first child of the second
		/// main tag. Without a match no event is raised.
		/// </summary>
		public void SelectTagByIndex(int mainIndex, int childIndex)
		{
			var did = false;

			Tags.Index().ForEach(tag =>
			{
				tag.Value.State = ItemState.None;

				if (mainIndex == tag.Key)
				{
					if (childIndex < 0 || tag.Value.Children.Length == 0)
					{
						tag.Value.State = ItemState.Selected;
						if (tag.Value.Children.Length != 0)
						{
							tag.Value.State |= ItemState.Expanded;
						}

						did = true;
					}
					else
					{
						tag.Value.Children.Index().ForEach(childTag =>
						{
							childTag.Value.State = ItemState.None;
							if (childIndex == childTag.Key)
							{
								childTag.Value.State = ItemState.Selected;
								tag.Value.State |= ItemState.Expanded;
								did = true;
							}
						});
					}
				}
			});

			if (did)
			{
				var selectedTag = GetSelectedTag();

				notifyTagSelected(new TagSelectedEventArgs(buildFullTagPath(selectedTag), selectedTag.Children?.Length ?? 0));
			}
		}

		private void notifyTagSelected(TagSelectedEventArgs args)
		{
			// While filtering, selection changes are neither reported nor repainted from here.
			if (_isFilterActive) return;

			TagSelected?.Invoke(this, args);
			notifyNeedUpdateUI();

			Invalidate();
			Update();
		}

		/// <summary>
		/// Leaves filter mode directly: the text is emptied with the timer suppressed and the flag
		/// reset without notifyNeedFilter, so no TagSelected or FilterChanged is raised.
		/// </summary>
		private void notifyImportLinkSelected(TagSelectedEventArgs args)
		{
			var oldIgnoreFilterEvents = this._ignoreFilterEvents;

			this._ignoreFilterEvents = true;
			this._filterTextBox.Text = string.Empty;
			this._ignoreFilterEvents = oldIgnoreFilterEvents;
			this._isFilterActive = false;

			ImportLink.State |= ItemState.Selected;

			ImportSelected?.Invoke(this, (EventArgs)args);
			notifyNeedUpdateUI();

			Invalidate();
			Update();
		}

		private void notifyNeedUpdateUI()
		{
			NeedUpdateUI?.Invoke(this, EventArgs.Empty);
			doSelfUpdateUI();
		}

		/// <summary>
		/// The clear button is shown and the search glyph enabled only once the trimmed text has at
		/// least one character.
		/// </summary>
		private void doSelfUpdateUI()
		{
			if (_filterTextBox != null)
			{
				_filterTextBox.Properties.Buttons[0].Visible = _filterTextBox.Text.Trim().Length >= _minimumCharactersForSearch;
				_filterTextBox.Properties.Buttons[1].Enabled = _filterTextBox.Text.Trim().Length >= _minimumCharactersForSearch;
			}
		}

		private string buildFullTagPath(BackendTagWrapper tagName)
		{
			if (tagName == ImportLink)
			{
				return ImportLinkTagName;
			}


			// Walks up the parents, prepending each Data with a '/' separator, and stops at a null
			// node or one with empty Data, e.g. child B under A, whose parent has empty Data,
			// gives "A/B".
			var buffer = new StringBuilder();
			INode<string> tag = tagName.UnderlyingTag;
			while (!string.IsNullOrEmpty(tag?.Data))
			{
				if (buffer.Length > 0)
				{
					buffer.Insert(0, '/');
				}
				buffer.Insert(0, tag.Data);
				tag = tag.Parent;
			}
			return buffer.ToString();
		}

		protected override void OnPaintBackground(PaintEventArgs args)
		{
			base.OnPaintBackground(args);

			if (!DesignModeHelper.IsDesignMode)
			{
				var graphics = args.Graphics;
				graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(TagDimensions.CanvasBackgroundColor), args.ClipRectangle);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (DesignModeHelper.IsDesignMode)
			{
				using (var hatchBrush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
				using (var pen = new Pen(hatchBrush))
				{
					var rect = new Rectangle(this.ClientRectangle.Left + this.Padding.Left,
						this.ClientRectangle.Top + this.Padding.Top,
						this.ClientRectangle.Width - this.Padding.Horizontal,
						this.ClientRectangle.Height - this.Padding.Vertical);
					rect.Inflate(-1, -1);
					e.Graphics.DrawRectangle(pen, rect);
				}

				base.OnPaint(e);
				return;
			}

			var graphics = e.Graphics;
			graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(TagDimensions.CanvasBackgroundColor), e.ClipRectangle);

			// Layout flows down from (25, 23); curY collects each row's height plus fixed gaps.
			var curX = 25;
			var curY = 23;
			using var sff = new StringFormat(StringFormatFlags.NoWrap);

			if (!_isFilterActive)
			{
				Tags?.Index().ForEach(tag =>
				{
					var isLastMainTag = tag.Key >= Tags.Length - 1;

					var isExpandable = tag.Value.Children.Length != 0;
					var isSelected = tag.Value.State.HasFlag(ItemState.Selected);
					var isHovered = tag.Value.State.HasFlag(ItemState.Hover);
					var isExpanded = tag.Value.State.HasFlag(ItemState.Expanded);

					var fontColor = isSelected
						? TagDimensions.TextColorSelected
						: isHovered
							? TagDimensions.TextColorHover
							: TagDimensions.TextColorNormal;

					var image = isExpandable
						? (isExpanded
							? (isSelected
								? NewWebsiteWizard2ResourcesHolder.ArrowOpenSelected
								: isHovered ? NewWebsiteWizard2ResourcesHolder.ArrowOpenHover : NewWebsiteWizard2ResourcesHolder.ArrowOpenNormal)
							: (isSelected
								? NewWebsiteWizard2ResourcesHolder.ArrowClosedSelected
								: isHovered ? NewWebsiteWizard2ResourcesHolder.ArrowClosedHover : NewWebsiteWizard2ResourcesHolder.ArrowClosedNormal))
						: null;

					using (var b = new SolidBrush(fontColor))
					{
						var textToDraw = tag.Value.TagName;

						// The measured rectangle is stored for hit-testing, while the string is
						// drawn into a box 2 px larger in each direction.
						var textRect = tag.Value.Rect;
						var sizeOfText = graphics.MeasureString(textToDraw, TagDimensions.RootFont, ClientSize, sff);
						textRect = new Rectangle(curX, curY, (int)sizeOfText.Width, (int)sizeOfText.Height);
						tag.Value.Rect = textRect;

						graphics.DrawString(textToDraw, TagDimensions.RootFont, b, new Rectangle(textRect.Left, textRect.Top, textRect.Width + 2, textRect.Height + 2), sff);

						if (image != null)
						{
							// The arrow sits 13 px left of the text and 10 px below its top; Rect2
							// keeps it so clicks on the arrow also hit the tag.
							var imgRect = new Rectangle(textRect.X - 13, textRect.Y + 10, image.Width, image.Height);
							tag.Value.Rect2 = imgRect;
							graphics.DrawImage(image, imgRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
						}

						if (isExpandable && isExpanded)
						{
							curY += textRect.Height + 7;
							tag.Value.Children.Index().ForEach(childTag =>
							{
								var isLastChildTag = childTag.Key >= tag.Value.Children.Length - 1;

								var childIsSelected = childTag.Value.State.HasFlag(ItemState.Selected);
								var childIsHovered = childTag.Value.State.HasFlag(ItemState.Hover);

								var childFontColor = childIsSelected
									? TagDimensions.TextColorSelected
									: childIsHovered
										? TagDimensions.TextColorHover
										: TagDimensions.TextColorNormal;

								using (var b2 = new SolidBrush(childFontColor))
								{
									var textToDraw2 = childTag.Value.TagName;

									var textRect2 = childTag.Value.Rect;
									var sizeOfText2 = graphics.MeasureString(textToDraw2, TagDimensions.ChildFont, ClientSize, sff);
									textRect2 = new Rectangle(curX + 3, curY, (int)sizeOfText2.Width, (int)sizeOfText2.Height);
									childTag.Value.Rect = textRect2;

									graphics.DrawString(textToDraw2, TagDimensions.ChildFont, b2, new Rectangle(textRect2.Left, textRect2.Top, textRect2.Width + 2, textRect2.Height + 2), sff);

									// Each child advances by the parent row's height plus an
									// offset: -7 between children, +5 after the last child, -17
									// after the last child of the last main tag, e.g. a 30 px row
									// gives 23, 35 or 13.
									curY += isLastChildTag ? (isLastMainTag ? textRect.Height + -17 : textRect.Height + 5) : textRect.Height + -7;
								}
							});

						}
						else
						{
							// A collapsed row advances by its height plus 14, or minus 8 for the
							// last main tag, e.g. 30 px gives 44 or 22.
							if (isLastMainTag)
							{
								curY += textRect.Height + -8;
							}
							else
							{
								curY += textRect.Height + 14;
							}
						}
					}
				});
			}

			// In filter mode the list is skipped and the filter box stays at curY 23.
			if (!_isFilterActive)
				curY += 30;

			// Repositioned on every paint: left at 28, width the client width minus 55, e.g. 300
			// gives 245.
			_filterTextBox.Left = curX + 3;
			_filterTextBox.Top = curY;
			_filterTextBox.Width = ClientRectangle.Width - 25 - curX - 5;
			curY += _filterTextBox.Height;

			// The import entry is placed 26 px below the filter box and drawn in both modes, so it
			// stays clickable while filtering.
			curY += 26;

			{
				var importIsSelected = ImportLink.State.HasFlag(ItemState.Selected);
				var importIsHovered = ImportLink.State.HasFlag(ItemState.Hover);

				var importFontColor = importIsSelected
					? TagDimensions.TextColorSelected
					: importIsHovered
						? TagDimensions.TextColorHover
						: TagDimensions.TextColorNormal;

				using (var b2 = new SolidBrush(importFontColor))
				{
					var textToDraw3 = ImportLink.TagName;
					var textRect3 = ImportLink.Rect;
					var sizeOfText3 = graphics.MeasureString(textToDraw3, TagDimensions.ChildFont, ClientSize, sff);
					textRect3 = new Rectangle(curX - 1, curY, (int)sizeOfText3.Width, (int)sizeOfText3.Height);
					ImportLink.Rect = textRect3;
					graphics.DrawString(textToDraw3, TagDimensions.ChildFont, b2, new Rectangle(textRect3.Left, textRect3.Top, textRect3.Width + 2, textRect3.Height + 2), sff);
				}
			}

			doSelfUpdateUI();

			base.OnPaint(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (!DesignModeHelper.IsDesignMode)
			{
				// MousePosition is in screen coordinates; hitTest converts it to client
				// coordinates.
				var ht = hitTest(MousePosition);

				// Only the hit item gets Hover and all others lose it; the cursor becomes a hand
				// unless the hovered item is already selected.
				if (Tags != null && ht != null)
				{
					if (ht.HitTag == ImportLink)
					{
						ImportLink.State |= ItemState.Hover;
						Cursor = ImportLink.State.HasFlag(ItemState.Selected)
							? Cursors.Default
							: Cursors.Hand;
					}
					else
					{
						ImportLink.State &= ~ItemState.Hover;
					}

					Tags.ForEach(tag =>
					{
						if (tag == ht.HitTag)
						{
							tag.State |= ItemState.Hover;
							Cursor = tag.State.HasFlag(ItemState.Selected)
								? Cursors.Default
								: Cursors.Hand;
						}
						else
						{
							tag.State &= ~ItemState.Hover;
						}

						tag.Children.ForEach(childTag =>
						{
							if (childTag == ht.HitTag)
							{
								childTag.State |= ItemState.Hover;
								Cursor = childTag.State.HasFlag(ItemState.Selected)
									? Cursors.Default
									: Cursors.Hand;
							}
							else
							{
								childTag.State &= ~ItemState.Hover;
							}
						});
					});
				}
				else
				{
					Tags.ForEach(tag =>
					{
						tag.State &= ~ItemState.Hover;
						tag.Children.ForEach(childTag =>
						{
							childTag.State &= ~ItemState.Hover;
						});
					});
					ImportLink.State &= ~ItemState.Hover;
					Cursor = Cursors.Default;
				}

				Invalidate();
				Update();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			if (!DesignModeHelper.IsDesignMode)
			{
				Tags.ForEach(tag =>
				{
					tag.State &= ~ItemState.Hover;
					tag.Children.ForEach(childTag =>
					{
						childTag.State &= ~ItemState.Hover;
					});
				});
				ImportLink.State &= ~ItemState.Hover;
				Cursor = Cursors.Default;

				Invalidate();
				Update();
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			if (!DesignModeHelper.IsDesignMode)
			{
				var ht = hitTest(MousePosition);

				if (ht != null)
				{
					// The old path is taken before any flag changes so the comparison below can
					// tell whether the click changed anything.
					var oldSelectedTag = SelectedTag;

					// A hit main tag becomes Selected, and Expanded if it has children; every
					// other main tag is deselected and collapsed. A hit child is selected and its
					// parent re-expanded, while the parent's own Selected flag stays cleared.
					if (!_isFilterActive)
					{
						Tags.ForEach(tag =>
						{
							if (tag == ht.HitTag)
							{
								tag.State |= ItemState.Selected;
								if (tag.Children.Length != 0)
								{
									tag.State |= ItemState.Expanded;
								}
							}
							else
							{
								tag.State &= ~ItemState.Selected;
								tag.State &= ~ItemState.Expanded;
							}

							tag.Children.ForEach(childTag =>
							{
								if (childTag == ht.HitTag)
								{
									childTag.State |= ItemState.Selected;
									tag.State |= ItemState.Expanded;
								}
								else
								{
									childTag.State &= ~ItemState.Selected;
								}
							});
						});
					}

					if (ht.HitTag == ImportLink)
					{
						ImportLink.State |= ItemState.Selected;
					}
					else
					{
						ImportLink.State &= ~ItemState.Selected;
					}

					// While filtering hitTest only returns the import entry, so only that click
					// acts here.
					if (_isFilterActive)
					{
						if (ht.HitTag == ImportLink)
						{
							Invalidate();
							Update();
							var selectedTag = GetSelectedTag();
							notifyImportLinkSelected(new TagSelectedEventArgs(buildFullTagPath(selectedTag), 0));
						}
					}
					else
					{
						var selectedTag = SelectedTag;
						// Events are raised only when EqualsNoCase reports a different path, so
						// clicking the selected item again does nothing further.
						if (!oldSelectedTag.EqualsNoCase(selectedTag))
						{
							Invalidate();
							Update();

							var tag = GetSelectedTag();
							if (tag == ImportLink)
							{
								notifyImportLinkSelected(new TagSelectedEventArgs(buildFullTagPath(tag), 0));
							}
							else
							{
								notifyTagSelected(new TagSelectedEventArgs(buildFullTagPath(tag), tag.Children?.Length ?? 0));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The import entry is tested first and wins over any overlap; in filter mode nothing else
		/// can be hit. Main tags are tested by text rectangle, then arrow rectangle (IsOnText
		/// false), and children only of expanded tags, all using rectangles from the last paint.
		/// </summary>
		private HitTestInfo hitTest(Point screenPos)
		{
			var clientPos = this.PointToClient(screenPos);

			if (ImportLink.Rect.Contains(clientPos))
			{
				return new HitTestInfo()
				{
					IsOnText = true,
					HitTag = ImportLink
				};
			}
			else
			{
				if (_isFilterActive)
				{
					return null;
				}

				foreach (var tag in Tags)
				{
					if (tag.Rect.Contains(clientPos))
					{
						return new HitTestInfo()
						{
							IsOnText = true,
							HitTag = tag
						};
					}

					if (tag.Rect2 != Rectangle.Empty)
					{
						if (tag.Rect2.Contains(clientPos))
						{
							return new HitTestInfo()
							{
								IsOnText = false,
								HitTag = tag
							};
						}
					}

					if (tag.State.HasFlag(ItemState.Expanded))
					{
						foreach (var childTag in tag.Children)
						{
							if (childTag.Rect.Contains(clientPos))
							{
								Trace.TraceInformation("[ON CHILD TAG] " + childTag.TagName);
								return new HitTestInfo()
								{
									IsOnText = true,
									HitTag = childTag
								};
							}
						}
					}
				}
			}

			return null;
		}
	}
}
