/*
 * Wraps a DevExpress AdornerUIManager so that a form can show a sequence of guides, each pointing
 * at a control or at a fixed rectangle and carrying a flyout control. SetAdornerGuidFlyoutControls
 * is the entry point. It stores the item set, hooks the owner form's Shown event and builds the
 * manager once. On Shown, a show counter kept through PersistanceHelper decides whether the guides
 * appear automatically. Flyout content is created on demand in the QueryGuideFlyoutControl handler
 * and cached on each item. The navigation methods wrap SelectNext and SelectPrev with checks
 * against the first and last guide in _guides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils.Internal;
using DevExpress.Utils.VisualEffects;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms;
using EltaTor.WinForms.Common;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner
{
    public class MyAdornerUIManager
    {
        /// <summary>
        /// The Shown handler is attached before initialize() runs, so it reads the same _info the
        /// manager was built from.
        /// </summary>
        public void SetAdornerGuidFlyoutControls(AdornderFlyoutControlSetInformation info)
        {
            _info = info;
            _info.OwnerForm.Shown += delegate
                                     {
                                         if (_info.AutoShowOnFirstAppearance)
                                         {
                                             int restoredShowCount = PersistanceHelper.RestoreValue(_info.UniqueKey + ".ShowCount").ToInt32();
                                             // With AlwayShow off and FirstShowCount of 2, a
                                             // stored count of 2 still shows the guides and saves
                                             // 3; at 3 they no longer appear automatically.
                                             if (_info.AlwayShow
                                                 ||
                                                 restoredShowCount <= _info.FirstShowCount)
                                             {
                                                 PersistanceHelper.SaveValue(_info.UniqueKey + ".ShowCount", restoredShowCount + 1);
                                                 _info.OwnerForm.AsyncInvoke(ShowFirstGuide);
                                             }
                                         }
                                     };

            initialize();
        }

        public int GuidesCount => _guides.Count;

        /// <summary>
        /// Only switches the DevExpress ShowGuides flag on; which guide is selected first is left
        /// to the manager.
        /// </summary>
        public void ShowFirstGuide() => _actualManager.ShowGuides = DevExpress.Utils.DefaultBoolean.True;

        public void CloseGuides() => _actualManager.ShowGuides = DevExpress.Utils.DefaultBoolean.False;

        /// <summary>
        /// Only checks the guide count, unlike CanSelectNextGuide and CanSelectPrevGuide, which
        /// also look at the current selection.
        /// </summary>
        public bool CanSelectNextOrPrevGuide() => _guides.Count > 1;

        public void SelectPreviousGuide()
        {
            if (CanSelectPrevGuide())
            {
                _actualManager.SelectPrev();
            }
        }

        public void SelectNextGuide()
        {
            if (CanSelectNextGuide())
            {
                _actualManager.SelectNext();
            }
        }

        /// <summary>
        /// With three guides and the third one selected this returns false; with nothing selected
        /// it returns false as well.
        /// </summary>
        public bool CanSelectNextGuide()
        {
            return _guides.Count > 1
                   && _actualManager.SelectedElement != null
                   && _actualManager.SelectedElement != _guides.LastOrDefault();
        }

        public bool CanSelectPrevGuide()
        {
            return _guides.Count > 1
                   && _actualManager.SelectedElement != null
                   && _actualManager.SelectedElement != _guides.FirstOrDefault();
        }

        /// <summary>
        /// Runs once per instance; _didInitialize makes a second run throw. Guides and the event
        /// handler are added between BeginInit and EndInit so the manager takes them in as one
        /// batch.
        /// </summary>
        private void initialize()
        {
            if (_didInitialize)
            {
                throw new Exception("Adorner UI wurde bereits initialisiert.");
            }
            _didInitialize = true;
            _actualManager = _info.Container == null
                                 ? new AdornerUIManager()
                                 : new AdornerUIManager(_info.Container);
            _actualManager.Owner = _info.OwnerForm;
            ((ISupportInitialize)_actualManager).BeginInit();

            // Tag keeps the item info so the flyout lookup can match guides whose target is a
            // generated placeholder rather than a real control.
            foreach (AdornderFlyoutControlOneItemInformation itemInfo in _info.Items)
            {
                Guide guide = new Guide
                              {
                                  Tag = itemInfo,
                                  TargetElement = itemInfo.AssociatedControl
                              };
                // Without a control, AssociatedLocation and AssociatedSize must both be set;
                // reading .Value on a null Nullable throws InvalidOperationException. The
                // placeholder becomes a child of the owner form at those bounds.
                if (itemInfo.AssociatedControl == null)
                {
                    guide.TargetElement = new Control
                                          {
                                              Parent = _info.OwnerForm,
                                              Bounds = new Rectangle(itemInfo.AssociatedLocation!.Value,
                                                  itemInfo.AssociatedSize!.Value)
                                          };
                }

                guide.SetColorsAndStuff();

                // _guides keeps the same order as the manager's Elements, and CanSelectNextGuide
                // and CanSelectPrevGuide rely on that order.
                _guides.Add(guide);
                _actualManager.Elements.Add(guide);
            }

            _actualManager.SetColorsAndStuff();
            _actualManager.QueryGuideFlyoutControl += MyAdornerUIManager_QueryGuideFlyoutControl;

            ((ISupportInitialize)_actualManager).EndInit();
        }

        /// <summary>
        /// Finds the item that belongs to the selected guide, creates its flyout through
        /// FlyoutContentControlCreator on first use and reuses it afterwards. It also gives the
        /// flyout a back reference to this wrapper. When no item matches, the manager gets a null
        /// control.
        /// </summary>
        private void MyAdornerUIManager_QueryGuideFlyoutControl(object sender, QueryGuideFlyoutControlEventArgs e)
        {
            foreach (AdornderFlyoutControlOneItemInformation itemInfo in _info.Items)
            {
                // For placeholder targets AssociatedControl is null, so only the Tag identity
                // check can match them.
                if (e.SelectedElement.TargetElement == itemInfo.AssociatedControl
                    || ReferenceEquals(e.SelectedElement.Tag, itemInfo))
                {
                    e.Control = itemInfo.FlyoutContentControl ??=
                                    itemInfo.FlyoutContentControlCreator();
                    itemInfo.FlyoutContentControl.Manager = this;
                    return;
                }
            }

            e.Control = null;
        }

        private AdornerUIManager _actualManager;
        private AdornderFlyoutControlSetInformation _info;
        /// <summary>
        /// Guards initialize() against building a second manager.
        /// </summary>
        private bool _didInitialize = false;

        /// <summary>
        /// Guides in item order; the first and last entries mark where previous and next navigation
        /// stop.
        /// </summary>
        private readonly List<Guide> _guides = new List<Guide>();
    }
}
