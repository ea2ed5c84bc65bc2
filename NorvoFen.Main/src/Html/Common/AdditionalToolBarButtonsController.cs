/*
 * Adds configurable extra buttons to the toolbars of an HTML editor. Connect stores the editor,
 * bar manager and toolbars, then builds one bar item per prepared definition: either a plain
 * button or a drop-down with menu entries. Each item is registered with the bar manager and linked
 * into a toolbar at a clamped row and column. Clicking a button or entry inserts its HTML at the
 * editor's selection. DoUpdateUI enables or disables each top-level item, and loaded icons are
 * disposed when the editor's handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using MoreLinq;
using EltaTor.Tools;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using EltaTor.Tools.Imaging;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;

namespace NorvoFen.Main.Html.Common {
    public sealed class AdditionalToolBarButtonsController {
        /// <summary>
        /// One closure per top-level item; DoUpdateUI runs them all in insertion order.
        /// </summary>
        private readonly List<Action> _additionalUpdateUIHandlers=new List<Action>();
        /// <summary>
        /// Only icons that actually loaded end up here, so every entry is a real image to release.
        /// </summary>
        private readonly List<Image> _imagesToDispose=new List<Image>();

        private ExtendedWebBrowserEditorControl _editor;
        private BarManager _barManager;
        private MyBar[] _toolBars;

        public void Connect(ExtendedWebBrowserEditorControl editor,
                            BarManager barManager,
                            MyBar[] toolBars,
                            PreparedEditorToolBarButton[] buttons) {
            // With nothing to add, no fields are set and no HandleDestroyed subscription is made.
            if (buttons==null || buttons.Length == 0) {
                return;
            }

            _editor=editor;
            _barManager=barManager;
            _toolBars=toolBars;

            _editor.HandleDestroyed+=Editor_HandleDestroyed;

            buttons.ForEach(setAdditionalToolBarButton);
        }

        private void setAdditionalToolBarButton(PreparedEditorToolBarButton buttonDef) {
            BarItem button;

            // LineNumber is one-based. With two bars, LineNumber 5 gives 4 and then clamps to 1,
            // and LineNumber 0 gives -1 and then clamps to 0.
            int lineIndex=buttonDef.Button.LineNumber-1;
            lineIndex=Math.Min(_toolBars.Length-1, lineIndex); //bar-overflow-filter: «zu groß»
            lineIndex=Math.Max(0, lineIndex); //0-filter: «negative»

            MyBar bar=_toolBars[lineIndex];

            switch(buttonDef.Button.ButtonType) {
                case EditorToolBarButtonType.Normal:
                    button=createThatButtonNormal(buttonDef);
                    break;
                case EditorToolBarButtonType.DropDown:
                    button=createThatButtonDropDown(buttonDef);
                    break;
                default:
                    // Definitions are processed in order, so items built before an unknown type
                    // stay on the toolbars.
                    throw new ArgumentOutOfRangeException();
            }

            // The closure captures this item and reads the editor's state each time DoUpdateUI
            // runs; drop-down entries get no handler of their own.
            _additionalUpdateUIHandlers.Add(() => {
                                                button.Enabled = _editor.CanInsertHtmlAtCurrentSelection;
                                            });
            
            #region Tooltip

            if (!string.IsNullOrEmpty(buttonDef.Button.TooltipText)) {
                SuperToolTip superToolTip=new SuperToolTip();
                superToolTip.Items.Add(buttonDef.Button.TooltipText);

                button.SuperTip=superToolTip;
            }

            #endregion

            // The column counts the links already on the bar, including earlier added buttons, so
            // the order of definitions matters. On a bar with 3 links, column 7 clamps to 3 and
            // the button is appended.
            int columnNumber=buttonDef.Button.ColumnNumber;
            columnNumber=Math.Max(0, columnNumber); //0-filter: «negative»
            columnNumber=Math.Min(bar.ItemLinks.Count, columnNumber); //bar-overflow-filter: «zu groß»

            // The item is registered with the manager before its link is inserted into the bar.
            _barManager.Items.Add(button);

            BarItemLink barItemLink=bar.ItemLinks.Insert(columnNumber, button);
            barItemLink.BeginGroup=buttonDef.Button.BeginGroup;
        }

        private BarItem createThatButtonNormal(PreparedEditorToolBarButton buttonDef) {
            BarButtonItem barButtonItem=new BarButtonItem {
                                                              Caption=buttonDef.Button.Caption,
                                                              Glyph=checkLoadAddGlyph(buttonDef.IconFilePath)
                                                          };

            // The Html value is read when the button is clicked, not when it is built.
            barButtonItem.ItemClick+=(a, b) => {
                                         _editor.InsertHtmlAtCurrentSelection(buttonDef.Button.Html);
                                     };

            return barButtonItem;
        }

        private BarItem createThatButtonDropDown(PreparedEditorToolBarButton buttonDef) {
            BarSubItem barSubItem=new BarSubItem {
                                                     Caption=buttonDef.Button.Caption,
                                                     Glyph=checkLoadAddGlyph(buttonDef.IconFilePath)
                                                 };

            // Each entry is registered with the bar manager and linked under the sub item;
            // BeginGroup sets a group start inside the drop-down.
            foreach (PreparedEditorToolBarButtonMenuItem menuItem in buttonDef.MenuItems) {
                BarButtonItem barButtonItem=new BarButtonItem {
                                                                  Caption=menuItem.MenuItem.Caption,
                                                                  Glyph=checkLoadAddGlyph(menuItem.IconFilePath)
                                                              };
                barButtonItem.ItemClick+=(a, b) => {
                                             _editor.InsertHtmlAtCurrentSelection(menuItem.MenuItem.Html);
                                         };

                _barManager.Items.Add(barButtonItem);

                BarItemLink barItemLink=barSubItem.AddItem(barButtonItem);
                barItemLink.BeginGroup=menuItem.MenuItem.BeginGroup;
            }

            return barSubItem;
        }

        private Image checkLoadAddGlyph(ZlpFileInfo buttonDefIconFilePath) {
            // A missing icon file yields a null glyph, so the item shows only its caption.
            if (buttonDefIconFilePath.SafeExists()==false) {
                return null;
            }

            Image image=ImageHelper.LoadImage(buttonDefIconFilePath);
            _imagesToDispose.Add(image);
            return image;
        }

        private void Editor_HandleDestroyed(object sender,EventArgs e) {
            // Every loaded glyph is disposed, but the list is not cleared.
            _imagesToDispose.ForEach(i => i.SafeDispose());
        }

        public void DoUpdateUI() {
            _additionalUpdateUIHandlers.ForEach(a => a.Invoke());
        }
    }
}
