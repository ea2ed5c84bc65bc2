/*
 * Hosts a two-level tag tree. There is an optional Open root with a Browse child. A New root holds
 * one node per tag with its child tags, a search-filter row and an import row. Initialize builds
 * the nodes through setTags. Later steps set or clear ItemState flags on them, rebuild cached
 * rectangles with BackendNodeHelper.RefillCache and repaint at once. Mouse handlers hit-test the
 * cached layout. doSelectNode moves the selection and expands the path to it. The host hears
 * through the events. The filter row is a child MyButtonEdit that OnPaint positions. OnMouseLeave
 * dereferences _importNode, so Initialize must run before mouse input.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using MoreLinq;
using EltaTor.Common.Collections;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendHelper;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Configuration;
#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.Frontend;

/// <summary>
/// Owner-drawn control: nodes are not child controls, only the filter text box is, and all node
/// rendering happens in OnPaint from each node's cached rectangles.
/// </summary>
public class TagSelectionControl : Control
{

   /// <summary>
   /// Created once on the first setTags call and reused on later calls, so its event handlers are
   /// attached only once.
   /// </summary>
   private MyButtonEdit _filterTextBox;
   /// <summary>
   /// Debounce timer: each edit stops and restarts it, so the filter runs only after typing pauses
   /// for the system mouse-hover time.
   /// </summary>
   private Timer _filterTimer;

   /// <summary>
   /// True only while the filter node is selected and the trimmed filter text is non-empty;
   /// selecting any other node resets it.
   /// </summary>
   private bool _isFilterActive;

   /// <summary>
   /// Set while clearSearch empties the text box so the resulting EditValueChanged does not restart
   /// the debounce timer.
   /// </summary>
   private bool _ignoreFilterEvents;


   private bool _showOpenNode;
   /// <summary>
   /// Which node gets selected on Initialize; corrected to New when the Open branch is hidden.
   /// </summary>
   private InitialSelectionType _initialSelection;

   private const int _minimumCharactersForSearch = 1;

   /// <summary>
   /// Either { Open, New } or just { New }, depending on the configuration; every iteration, hit
   /// test and cache refill starts here.
   /// </summary>
   private BackendNode[] _rootNodes;
   private BackendNode _openNode;
   private BackendNode _browseNode;
   private BackendNode _newNode;
   private BackendNode[] _tagNodes;
   /// <summary>
   /// The filter row sits after the tags among the New root's children; its AssociatedControl is
   /// the text box.
   /// </summary>
   private BackendNode _filterNode;
   private BackendNode _importNode;

   public TagSelectionControl() {
      // In the designer the control keeps default styles and paints only a placeholder frame.
      if(DesignModeHelper.IsDesignMode) {
         return;
      }

      // Every hover change calls Invalidate and Update, so double buffering keeps these frequent
      // repaints from flickering.
      DoubleBuffered = true;
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.StandardClick, true);
      Enabled = true;
      Visible = true;
      UpdateStyles();
   }

   public event EventHandler NeedUpdateUI;
   public event EventHandler<NodeSelectedEventArgs> NodeSelected;
   public event EventHandler<NeedLogEventArgs> NeedLog;
   public event EventHandler<FilterChangedEventArgs> FilterChanged;
   public event EventHandler<InfoLinkClickedEventArgs> InfoLinkClicked;

   /// <summary>
   /// Must run before the control is used: it builds the tree, applies the initial selection and
   /// expansion, lays out the rows and raises NodeSelected once.
   /// </summary>
   public void Initialize(TagSelectionConfiguration configuration) {
      _showOpenNode = configuration.ShowOpenNode;
      _initialSelection = configuration.InitialSelection;

      // Without an Open node nothing could match an Open selection, so New is used instead.
      if(_initialSelection == InitialSelectionType.Open && !_showOpenNode) {
         // Ups, Fehler aufgetreten ...
         _initialSelection = InitialSelectionType.New;
      }

      setTags(configuration.Tags);

      BackendNode selectedNode = null;

      // pre process: set initial selection.
      BackendNodeIteratorHelper.IterateNodes(
         _rootNodes, node => {
            Trace.TraceInformation($"Knoten '{node.UIName}' ({node.NodeType}).");
            // New selects the New root's child with Index 0, i.e. the first tag; with no tags that
            // is the filter node, whose Index equals the tag count 0. Any other enum value throws.
            node.State = _initialSelection switch {
               InitialSelectionType.Open => node.NodeType == TagNodeType.Open ? ItemState.Selected | ItemState.Expanded : ItemState.None,
               InitialSelectionType.New => node.Parent is {NodeType: TagNodeType.NewRoot} && node.Index == 0 ? ItemState.Selected | ItemState.Expanded : ItemState.None,
               _ => throw new ArgumentOutOfRangeException()
            };

            // The node that received Selected is kept so its ancestors can be expanded and it can
            // be reported below.
            if(node.State.HasFlag(ItemState.Selected)) {
               selectedNode = node;
               return false;
            }

            return true;
         }
      );

      // Elternknoten bis hinauf zur Root ebenfalls mit der Expanded Aktivieren.
      for(BackendNode backendNode = selectedNode?.Parent; backendNode != null; backendNode = backendNode.Parent) {
         backendNode.State |= ItemState.Expanded;
      }

      // Called again because the states changed after setTags laid out the tree, and expansion
      // changes which rows are visible.
      BackendNodeHelper.RefillCache(this, _rootNodes);

      // No previous node exists on the first selection, so null is passed as the previous node.
      notifyTagSelectedQuick(null, selectedNode, false);
   }

   /// <summary>
   /// Replaces the whole tree on every call; states and caches of earlier nodes are not carried
   /// over.
   /// </summary>
   private void setTags(IEnumerable<INode<string>> tags) {
      // Captured by the lambda; ToArray runs the Select in sequence, so the tags get Index 0, 1,
      // 2… in input order.
      var index = 0;

      _tagNodes = tags.Select(
                         tag => {
                            var result = new BackendNode {
                               NodeType = TagNodeType.NewTag,
                               IndentLevel = 1,
                               Index = index++,
                               State = ItemState.None,
                               Tag = null,
                               UIName = tag.Data,
                               UnderlyingTag = tag
                            };

                            // Child numbering restarts at 0 under each tag; children sit at indent
                            // level 2, below their parent tag.
                            var childIndex = 0;
                            result.Children = tag.AllChildren.Nodes.Select(
                               child => new BackendNode {
                                  NodeType = TagNodeType.NewTag,
                                  IndentLevel = 2,
                                  Index = childIndex++,
                                  State = ItemState.None,
                                  Tag = null,
                                  UIName = child.Data,
                                  UnderlyingTag = child,
                                  Parent = result
                               }
                            ).ToArray();

                            return result;
                         }
                      )
                      .ToArray();

      _importNode = new BackendNode {
         NodeType = TagNodeType.Import,
         IndentLevel = 0,
         State = ItemState.None,
         Tag = null,
         UIName = "Website importieren",
      };

      // The text box, its timer and handlers are built only on the first call, so repeated setTags
      // calls do not add duplicates.
      if(_filterTextBox == null) {
         // Feste Textbox für Suchfilter vorbereiten, wird in der UI-Node-Liste angezeigt.

         _filterTimer = new Timer {
            Interval = SystemInformation.MouseHoverTime
         };
         // The timer is stopped first so it fires once per pause, then the filter is applied and
         // the button state refreshed.
         _filterTimer.Tick += (_,_) => {
            _filterTimer.Stop();
            notifyNeedFilter();
            notifyNeedUpdateUI();
         };

         _filterTextBox = new MyButtonEdit {
            CueText = "Suchen",
            Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right,
            Cursor = Cursors.Default,

         };
         _filterTextBox.Properties.AllowFocused = false;
         _filterTextBox.Properties.Buttons.Clear();
         _filterTextBox.Properties.Buttons.AddRange(
            new[] {
               new EditorButton(ButtonPredefines.Delete),
               new EditorButton(ButtonPredefines.Glyph, string.Empty, -1, true, true, false, ImageLocation.MiddleLeft,
                                ProducerSkinManager.Instance.CurrentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.FilterGlass)
            }
         );

         // Marks Return as an input key so KeyDown below receives it instead of the form treating
         // it as a dialog key.
         _filterTextBox.PreviewKeyDown += (_, e) => { e.IsInputKey = e.KeyCode == Keys.Return; };
         // Any key in the box selects the filter node first, so notifyNeedFilter, which requires
         // that selection, can act when the timer fires.
         _filterTextBox.KeyDown += (_, e) => {
            doSelectNode(_filterNode);
            e.Handled = e.KeyCode == Keys.Return;
         };
         // I-beam only over the text area, default arrow over the buttons.
         _filterTextBox.MouseMove += (_, args) => {
            var viewInfo         = _filterTextBox.GetViewInfo();
            EditHitInfo hitInfo  = viewInfo.CalcHitInfo(args.Location);
            _filterTextBox.Cursor = hitInfo.HitTest == EditHitTest.MaskBox ? Cursors.IBeam : Cursors.Default;
         };
         _filterTextBox.EditValueChanged += (_, _) => {
            _filterTimer.Stop();
            if(!_ignoreFilterEvents) {
               _filterTimer.Start();
            }
         };
         // Button 0 is the Delete button added above and button 1 the magnifier glyph; both paths
         // stop the pending timer so the filter is not run twice.
         _filterTextBox.ButtonClick += (_, args) => {
                                          _filterTimer.Stop();
                                          if(args.Button.Index == 0) {
                                             // Suchfilter löschen
                                             clearSearch();
                                          } else {
                                             // Suchfilter durchführen
                                             doSearch();
                                          }

                                          notifyNeedUpdateUI();
                                       };
         // Focusing or clicking the box selects the filter row; doSelectNode returns early if it
         // is already selected.
         _filterTextBox.Enter += (_, _) => doSelectNode(_filterNode);
         _filterTextBox.Click += (_, _) => doSelectNode(_filterNode);
         _filterTextBox.LocationChanged += (_, _) => {
            notifyLog($"Filter text box pos/location: {_filterTextBox.ClientRectangle}");
         };
         _filterTextBox.SizeChanged += (_, _) => {
            notifyLog($"Filter text box pos/location: {_filterTextBox.ClientRectangle}");
         };

         // Added once as a child control; OnPaint later sets its location, size and visibility
         // from the filter node's row.
         Controls.Add(_filterTextBox);
      }


      // Factory:
      if(_showOpenNode) {
         // Built only when the Open branch is shown; Browse carries an info icon command that is
         // reported through InfoLinkClicked.
         _browseNode = new BackendNode {
            NodeType = TagNodeType.OpenBrowse,
            IndentLevel = 1,
            UIName = "Durchsuchen",
            State = ItemState.None,
            Tag = null,
            InfoIconCommand = "new-website-wizard-browse",
         };
         _openNode = new BackendNode {
            NodeType = TagNodeType.Open,
            IndentLevel = 0,
            UIName = "Öffnen",
            State = ItemState.None,
            Children = new[] {_browseNode},
         };
         _browseNode.Parent = _openNode;
      }

      // Index follows the tags, e.g. with 3 tags they get 0–2, the filter row 3 and the import row
      // 4.
      _filterNode = new BackendNode {
         NodeType = TagNodeType.NewFilter,
         IndentLevel = 1,
         UIName = string.Empty,
         State = ItemState.None,
         AssociatedControl = _filterTextBox,
         Index = _tagNodes.Length
      };

      List<BackendNode> newChildren = _tagNodes.ToList();
      newChildren.Add(_filterNode);
      newChildren.Add(_importNode);

      _importNode.Index = _filterNode.Index + 1;
      // The import row is moved to the filter row's indent level 1, overriding the 0 it was
      // created with, because it becomes a child of the New root.
      _importNode.IndentLevel = _filterNode.IndentLevel;

      _newNode = new BackendNode {
         NodeType = TagNodeType.NewRoot,
         IndentLevel = 0,
         UIName = "Neue Website erstellen",
         State = ItemState.None,
         Children = newChildren.ToArray()
      };

      // Parent links are set here for the tags, the filter row and the import row alike, so
      // ancestor expansion and full tag paths can walk up to the New root.
      newChildren.ForEach(node => node.Parent = _newNode);

      _rootNodes = _showOpenNode ? new[] {_openNode, _newNode} : new[] {_newNode};
      BackendNodeHelper.RefillCache(this, _rootNodes);

      // Invalidate followed by Update repaints synchronously instead of waiting for the message
      // queue; the same pair recurs after each state change.
      Invalidate();
      Update();
   }

   private void notifyLog(string text) {
      NeedLog?.Invoke(this, new NeedLogEventArgs(text));
   }

   private void notifyNeedFilter() {
      // Filtering applies only while the filter row is selected; otherwise a timer tick or search
      // click changes nothing here.
      if(SelectedNodeType != TagNodeType.NewFilter) {
         return;
      }

      // Whitespace-only text counts as an inactive filter; the reported text is trimmed as well.
      _isFilterActive = _filterTextBox.Text.Trim().Length >= 1;
      notifyLog($"Need filter. Filter active = {_isFilterActive}, filter text = '{_filterTextBox.Text.Trim()}'.");
      FilterChanged?.Invoke(this, new FilterChangedEventArgs(_filterTextBox.Text.Trim(), _isFilterActive));

      Invalidate();
      Update();
   }

   private void doSearch() {
      notifyNeedFilter();
   }

   private void clearSearch() {
      // Nothing to clear when the text is empty or blank, so no FilterChanged is raised.
      if(_filterTextBox.Text.Trim().Length <= 0) {
         return;
      }

      // The previous flag value is restored rather than forced to false, so a caller that already
      // set it keeps it set.
      var old = _ignoreFilterEvents;
      _ignoreFilterEvents = true;
      _filterTextBox.Text = string.Empty;
      _ignoreFilterEvents = old;

      // Applied directly instead of through the suppressed timer, so the host learns at once that
      // the filter is inactive.
      notifyNeedFilter();

      Invalidate();
      Update();
   }

   public void SelectNodeByUniqueID(Guid uniqueID) {
      // A missing ID yields null, which doSelectNode ignores.
      BackendNode hitNode = BackendNodeIteratorHelper.FindNode(_rootNodes, (node) => node.UniqueID == uniqueID);
      doSelectNode(hitNode);
   }

   public void SelectNodeByType(TagNodeType type) {
      BackendNode hitNode = BackendNodeIteratorHelper.FindNode(_rootNodes, (node) => node.NodeType == type);
      doSelectNode(hitNode);
   }

   /// <summary>
   /// Returns the first node carrying the Selected flag in FindNode's search order; null when none
   /// is selected.
   /// </summary>
   internal BackendNode SelectedNode => BackendNodeIteratorHelper.FindNode(_rootNodes, node => node.State.HasFlag(ItemState.Selected));

   public TagNodeType? SelectedNodeType => SelectedNode?.NodeType;

   public string SelectedTag {
      get {
         BackendNode selectedNode = BackendNodeIteratorHelper.FindNode(_rootNodes, node => node.State.HasFlag(ItemState.Selected));
         // Full path of the selected node as built by BuildFullTagPath.
         return BackendNodeHelper.BuildFullTagPath(selectedNode);
      }
   }

   private void notifyInfoLinkClicked(BackendNode node) {
      notifyLog("Infolink clicked. Node = " + BackendNodeHelper.Dump(node) + ".");

      var args = new InfoLinkClickedEventArgs(node.InfoIconCommand);
      InfoLinkClicked?.Invoke(this, args);
   }

   /// <summary>
   /// Raises NodeSelected for node; onlyClicked tells the host the click did not move the
   /// selection, as with Browse while Open stays selected.
   /// </summary>
   private void notifyTagSelectedQuick(BackendNode previouslySelectedNode, BackendNode node, bool onlyClicked) {
      notifyLog("Tag selected. Node = " + BackendNodeHelper.Dump(node) + ".");

      if(node == null) {
         return;
      }

      // Picking any row other than the filter row drops the filter. If clearing the text raises
      // EditValueChanged, the following timer tick changes no filter, because the selected type is
      // no longer NewFilter.
      if(node.NodeType != TagNodeType.NewFilter) {
         // Reset is active, wenn der Anwender auf einem anderen Node klickt.
         _isFilterActive = false;
         _filterTextBox.Text = null;
      }

      var e = new NodeSelectedEventArgs(
         previouslySelectedNode?.UniqueID,
         node.UniqueID,
         BackendNodeHelper.BuildFullTagPath(node),
         node.Children?.Length ?? 0,
         node.NodeType,
         onlyClicked);
      NodeSelected?.Invoke(this, e);

      Invalidate();
      Update();
   }

   private void notifyNeedUpdateUI() {
      NeedUpdateUI?.Invoke(this, EventArgs.Empty);
      doSelfUpdateUI();
   }

   /// <summary>
   /// The clear button is shown and the search button enabled only when the box holds non-blank
   /// text; this runs after every paint and UI update.
   /// </summary>
   private void doSelfUpdateUI() {
      if(_filterTextBox != null) {
         _filterTextBox.Properties.Buttons[0].Visible = _filterTextBox.Text.Trim().Length >= 1;
         _filterTextBox.Properties.Buttons[1].Enabled = _filterTextBox.Text.Trim().Length >= 1;
      }
   }

   protected override void OnPaintBackground(PaintEventArgs args) {
      base.OnPaintBackground(args);
      if(!DesignModeHelper.IsDesignMode) {
         args.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizard2TagSelectionAppearanceInfos.CanvasBackgroundColor),
                                     args.ClipRectangle);
      }
   }

   protected override void OnPaint(PaintEventArgs e) {
      if(DesignModeHelper.IsDesignMode) {
         using HatchBrush gridBrush   = new(HatchStyle.DashedVertical, SystemColors.ControlDark);
         using Pen        gridPen     = new(gridBrush);
         // Placeholder frame inside the padding, inset one more pixel so the dashed line stays
         // inside the client area.
         Rectangle        clientRect2 = new(ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top, ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical);
         clientRect2.Inflate(-1, -1);
         e.Graphics.DrawRectangle(gridPen, clientRect2);
      } else {
         // Hintergrundfarbe zeichnen.
         BackendDimensions.TagSelectionAppearanceInfos appearanceInfos = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizard2TagSelectionAppearanceInfos;
         e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(appearanceInfos.CanvasBackgroundColor), e.ClipRectangle);

         // Die vertikale Trennlinie rechts am Rand.
         ProducerSingleSkinInfoBase currentSkin           = ProducerSkinManager.Instance.CurrentSkin;
         Pen                        horizontalSeparatorPen = ProducerSkinManager.Instance.GetUntranslatedPen(appearanceInfos.HorizontalSeparatorColor);
         // One-pixel line on the rightmost column of the control, full height.
         e.Graphics.DrawLine(horizontalSeparatorPen, ClientRectangle.Width - 1, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height);

         using StringFormat stringFormat = new(StringFormatFlags.NoWrap) {Trimming = StringTrimming.EllipsisCharacter};

         BackendNodeIteratorHelper.IterateNodes(
            _rootNodes, node => {
               // Invisible nodes still pass through here so a hidden associated control can be
               // switched off.
               if(BackendNodeHelper.IsVisible(node)) {

                  bool isSelected = node.State.HasFlag(ItemState.Selected);

                  if(node.AssociatedControl == null) {
                     bool hasChildren = BackendNodeHelper.HasChildren(node);

                     bool isHover = node.State.HasFlag(ItemState.Hover);

                     bool isExpanded = node.State.HasFlag(ItemState.Expanded);

                     bool isInfoIconHover = node.State.HasFlag(ItemState.InfoIconHover);

                     // Einfache Node-Eigenschaften aufbereiten.
                     Color mainTextColor = isSelected ? appearanceInfos.TextColorSelected : isHover ? appearanceInfos.TextColorHover : appearanceInfos.TextColorNormal;
                     Color infoIconTextColor = isInfoIconHover ? appearanceInfos.TextColorHover : appearanceInfos.TextColorNormal;

                     SvgImage treeViewArrowImage = hasChildren ? (isExpanded ? currentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.ArrowOpen : currentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.ArrowClosed) : null;

                     // Font ermitteln

                     Font treeFont = node.IndentLevel switch {
                        0 => appearanceInfos.RootFont,
                        1 => appearanceInfos.ChildFont,
                        2 => appearanceInfos.ChildChildFont,
                        _ => throw new ArgumentOutOfRangeException(nameof(node.IndentLevel), node.IndentLevel, null)
                     };

                     // Render Tree-Text.

                     // Textelement hat eine feste Zeilenhoehe.
                     var measuredTextSize = e.Graphics.MeasureString(node.UIName, treeFont, (SizeF) ClientSize, stringFormat);

                     // Text soll nicht breiter gezeichnet werden, als für den Control bereitsteht.
                     measuredTextSize = measuredTextSize.Width > node.Cache.TextRect.Width ? new SizeF(node.Cache.TextRect.Width, measuredTextSize.Height) : measuredTextSize;

                     Rectangle textHotSpot = new(node.Cache.TextRect.Left, (int) (node.Cache.TextRect.Top + (node.Cache.TextRect.Height - measuredTextSize.Height) / 2), (int) measuredTextSize.Width, (int) measuredTextSize.Height);

                     // The drawing rectangle is 2 px wider and taller than the measured size so
                     // the last glyph is not trimmed by rounding.
                     e.Graphics.DrawString(node.UIName, treeFont, ProducerSkinManager.Instance.GetUntranslatedBrush(mainTextColor), new Rectangle(textHotSpot.Left, textHotSpot.Top, textHotSpot.Width + 2, textHotSpot.Height + 2), stringFormat);

                     // Infoknopf normal und gehovered.
                     if(node.HasInfoIcon()) {
                        using Image infoIcon = ImageColorizingHelper.ColorizeImage(currentSkin.ExternalResources.NewWebsiteWizard2ResourcesHolder.InfoIcon, infoIconTextColor, TagSelectionDimensions.InfoImageSize);
                        e.Graphics.DrawImage(infoIcon, node.Cache.InfoIconRect, 0, 0, TagSelectionDimensions.InfoImageSize.Width, TagSelectionDimensions.InfoImageSize.Height, GraphicsUnit.Pixel);
                     }

                     // Pfeil nach unten (Expanded) und nach rechts weisend (Collapsed): nur wenn Knoten Kinder hat.
                     if(treeViewArrowImage != null) {
                        using Image arrowImage = ImageColorizingHelper.ColorizeImage(treeViewArrowImage, mainTextColor, TagSelectionDimensions.ArrowImageSize);
                        // Arrow and info icon are colorized copies created and disposed on each
                        // paint; the arrow takes the text color of the row.
                        e.Graphics.DrawImage(arrowImage, node.Cache.ArrowRect, 0, 0, TagSelectionDimensions.ArrowImageSize.Width, TagSelectionDimensions.ArrowImageSize.Height, GraphicsUnit.Pixel);
                     }

                  } else {

                     // Associated control: show
                     node.AssociatedControl.Location = node.Cache.TextRect.Location;
                     node.AssociatedControl.Size = node.Cache.TextRect.Size;
                     node.AssociatedControl.Visible = true;
                  }

                  // Selected Marker: rechter Rand

                  if(isSelected) {
                     Brush separatorBrush = ProducerSkinManager.Instance.GetUntranslatedBrush(appearanceInfos.SelectedItemOnHorizontalSeparatorColor);
                     // The right-edge marker is 28 px tall plus grow above and below; for a 20 px
                     // row grow is (28 − 20) / 2 = 4 and the marker spans 36 px, and grow never
                     // drops below 1.
                     int   grow           = (28 - node.Cache.ClientRectangle.Height) / 2;
                     // Mindestens 1px nach unten.
                     grow = grow < 1 ? 1 : grow;
                     e.Graphics.FillRectangle(separatorBrush, ClientRectangle.Width - 3, node.Cache.ClientRectangle.Y - grow + node.Cache.SelectionOffsetY, 3, 28 + (grow * 2));
                  }

               } else {
                  // Associated control: hide
                  if(node.AssociatedControl != null) {
                     // Keeps the text box hidden while its row is not shown, e.g. while the New
                     // root is collapsed.
                     node.AssociatedControl.Visible = false;
                  }
               }
            });


         doSelfUpdateUI();
      }

      base.OnPaint(e);
   }

   protected override void OnMouseMove(MouseEventArgs e) {
      base.OnMouseMove(e);

      if(!DesignModeHelper.IsDesignMode) {
         // Hit test is done on the screen position MousePosition against the cached layout, then
         // each node's hover flags are rewritten so that only the hit node keeps Hover.
         HitTestInfo hit = HitTestHelper.HitTest(this, MousePosition, _rootNodes);
         BackendNodeIteratorHelper.IterateNodes(
            _rootNodes, node => {
               if(hit?.HitNode != null && hit.HitNode == node) {
                  node.State |= ItemState.Hover;
                  if(hit.IsOnInfoIcon) {
                     node.State |= ItemState.InfoIconHover;
                     // Hand cursor only over an info icon; hovering a row elsewhere resets it to
                     // the default.
                     Cursor = Cursors.Hand;
                  } else {
                     node.State &= ~ItemState.InfoIconHover;
                     Cursor = Cursors.Default;
                  }
               } else {
                  node.State &= ~ItemState.Hover;
                  node.State &= ~ItemState.InfoIconHover;
               }
            });

         Invalidate();
         Update();
      }
   }

   protected override void OnMouseLeave(EventArgs e) {
      base.OnMouseLeave(e);

      if(!DesignModeHelper.IsDesignMode) {
         _rootNodes.IterateNodes(
            tag => {
               tag.State &= ~ItemState.Hover;
               tag.State &= ~ItemState.InfoIconHover;
            });
         // The import node is cleared once more here on top of the tree-wide reset above.
         _importNode.State &= ~ItemState.Hover;
         Cursor = Cursors.Default;

         Invalidate();
         Update();
      }
   }

   protected override void OnMouseClick(MouseEventArgs e) {
      base.OnMouseClick(e);

      if(!DesignModeHelper.IsDesignMode) {
         HitTestInfo hit    = HitTestHelper.HitTest(this, MousePosition, _rootNodes);
         BackendNode hitNode = hit?.HitNode;
         // A click on an info icon only raises InfoLinkClicked and leaves the selection unchanged.
         if(hit != null && hit.IsOnInfoIcon) {
            notifyInfoLinkClicked(hitNode);
            return;
         }

         // Only if children
         if(hitNode is {NodeType: TagNodeType.NewRoot}) {
            // Clicking the New root selects its first child instead (the first tag, or the filter
            // row when there are no tags); without children the root itself is used.
            hitNode = hitNode.Children?.FirstOrDefault() ?? hitNode;
         }

         // Hier durchaus, wenn OpenBrowse geklickt wird und die Selektion auf Open liegt.
         if(hitNode is {NodeType: TagNodeType.OpenBrowse} && SelectedNode is {NodeType: TagNodeType.Open}) {
            // Browse while Open is selected only reports the click with onlyClicked true; no node
            // state changes.
            notifyTagSelectedQuick(SelectedNode, hitNode, true);
            return;
         }

         doSelectNode(hitNode);
      }
   }

   /// <summary>
   /// Central selection path used by clicks, keys, focus and the public Select methods; null and
   /// the current selection are ignored.
   /// </summary>
   private void doSelectNode(BackendNode hitNode) {
      if(hitNode == null) {
         return;
      }

      BackendNode previouslySelectedNode = SelectedNode;

      if(BackendNodeHelper.IsSame(hitNode, previouslySelectedNode)) {
         // Keine Änderung.
         return;
      }

      // Every other node loses both Selected and Expanded, collapsing branches off the new path;
      // the hit node is expanded only if it has children.
      BackendNodeIteratorHelper.IterateNodes(
         _rootNodes,
         node => {
            if(hitNode == node) {
               node.State |= ItemState.Selected;
               if(BackendNodeHelper.HasChildren(node)) {
                  node.State |= ItemState.Expanded;
               }
            } else {
               node.State &= ~ItemState.Selected;
               node.State &= ~ItemState.Expanded;
            }
         });

      // Elternknoten bis hinauf zur Root ebenfalls mit der Expanded Aktivieren.
      for(BackendNode backendNode = hitNode.Parent; backendNode != null; backendNode = backendNode.Parent) {
         backendNode.State |= ItemState.Expanded;
      }

      // Changing the focused control from the filter control to any other removes the focus from the filter control. Quite harmful if the filter control is focused and the user types in letters.
      if(hitNode.NodeType != TagNodeType.NewFilter) {
         // Focusing the control itself takes focus away from the text box, so this is skipped for
         // the filter row to keep typing in the box possible.
         Select();
      }

      // Layout is rebuilt after the expansion changes and before painting, so the rectangles used
      // below and in hit tests match the new tree.
      BackendNodeHelper.RefillCache(this, _rootNodes);

      Invalidate();
      Update();

      // NodeSelected is raised only after the repaint, so the host sees a control that already
      // shows the new selection.
      notifyTagSelectedQuick(previouslySelectedNode, hitNode, false);
   }
}
