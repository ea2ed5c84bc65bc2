/*
 * Hosts one inner TopSelectionRootControl as its first child and exposes the strip's item
 * operations by forwarding each call to it. Every public member first calls ensureChildControl,
 * which creates that child lazily, wires its events and adds it, so the members work in any order,
 * even before the handle exists. The child's events are raised again from here with this control
 * as sender. Height, minimum and maximum size and background colour are pinned to skin and
 * dimension values. Size changes and item-count changes re-centre the child vertically and
 * horizontally.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Configuration;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.Frontend
{
    /// <summary>
    /// Fixed-height outer strip that keeps no item data of its own; all entries and the selection
    /// live in the child at Controls[0].
    /// </summary>
    public class CombinedTopSelectionSelectionControl : MyScrollableControl
    {
        #region Constructor

        /// <summary>
        /// Erzeugt das Control und legt ein paar Defaultwerte fest.
        /// </summary>
        public CombinedTopSelectionSelectionControl()
        {
            // Control styles, focusability and visibility are set only at run time, while the
            // height and colour below apply in the designer too.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                // With StandardDoubleClick off, the control raises no DoubleClick event.
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);
                // Selectable together with TabStop lets the strip take keyboard focus, which
                // SelectAndFocus relies on.
                SetStyle(ControlStyles.Selectable, true);
                UpdateStyles();
                Enabled = true;
                Visible = true;
                TabStop = true;
            }

            // This goes through the hiding Height setter below, which always stores the outer
            // total height whatever value is given.
            Height = DimensionInfos.OuterControlTotalHeight;
            // Writes the skin colour straight to the base property; the override below returns
            // that same colour whatever is set.
            base.BackColor = SkinHelper.TextTabsImageEditingDimensions.BackColor;
        }

        #endregion

        /// <summary>
        /// Event, wenn die PlusSchaltfläche geklickt wurde.
        /// </summary>
        public event EventHandler PlusClick;


        /// <summary>
        /// Raised again from the child with this control as sender. Because the same
        /// CancelEventArgs instance is passed on, a Cancel set by a subscriber is visible on the
        /// object the child created.
        /// </summary>
        public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;


        #region SelectAndFocus

        /// <summary>
        /// Fokussiert sich selbst und den Inhalt
        /// </summary>
        public void SelectAndFocus()
        {
            // Focuses the outer control first, then moves focus into the child, creating it if
            // needed so that Controls[0] exists.
            Select();
            Focus();

            ensureChildControl();
            Controls[0].Select();
            Controls[0].Focus();
        }

        #endregion


        /// <summary>
        /// Event, wenn im Inhalt des Controls eine neue Auswahl getroffen wird. Z.b. die Selektion weggenommen wird
        /// </summary>
        public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedHeaderItemChanging;


        /// <summary>
        /// Event, wenn im Inhalt des Controls eine neue Auswahl getroffen wird
        /// </summary>
        public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedHeaderItemChanged;



        /// <summary>
        /// No default margin around the strip.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 0, 0, 0); }
        }

        #region Daten


        /// <summary>
        /// Fügt am Ende der Headerleiste ein neues Item der angegebenen Daten an
        /// </summary>
        public void AddItem(BaseImageSelectionInfo info)
        {
            // The child appends the item and then selects the last entry, which is the one just
            // added, so adding always moves the selection.
            ensureChildControl();


            //Item hinzufügen
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            r.AddItem(info);
            r.SelectLast();
        }


        /// <summary>
        /// Setzt die einmaligen Initial-Daten
        /// </summary>
        public void AddItems(params BaseImageSelectionInfo[] infos)
        {
            // Meant for the initial load. A second call, or a call after AddItem, finds ItemCount
            // above zero and throws. An empty array leaves the count at zero, so a call with it
            // can be repeated. Reading ItemCount also creates the child.
            if (ItemCount > 0)
            {
                throw new Exception("AddItems für das Header-Auswahl-Control darf nur einmal aufgerufen werden.");
            }

            ensureChildControl();

            //Items hinzufügen
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            r.AddItems(infos);
            // After a bulk load the first entry is selected, unlike AddItem, which selects the
            // last.
            r.SelectFirst();
        }


        /// <summary>
        /// Übermittelt die aktuelle Anzahl der Header-Elemente
        /// </summary>
        public int ItemCount
        {
            get
            {
                // Reading the count creates the child on first use, so Controls[0] is never
                // missing here.
                ensureChildControl();
                TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
                return r.ItemCount;
            }
        }


        /// <summary>
        /// Übermittelt auf Anforderung alle Items
        /// </summary>
        public BaseImageSelectionInfo[] GetItems()
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            return r.GetItems();
        }


        /// <summary>
        /// Übermittelt auf Anforderung das ausgewählte Element
        /// </summary>
        public BaseImageSelectionInfo GetSelectedHeaderItem()
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            return r.GetSelectedHeaderItem();
        }


        /// <summary>
        /// Übermittelt eines der Elemente unabhängig von einer Auswahl
        /// </summary>
        public BaseImageSelectionInfo GetHeaderItemAt(int index)
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            return r.GetHeaderItemAt(index);
        }


        /// <summary>
        /// Setzt die Daten für ein Element.
        /// </summary>
        public void UpdateHeaderItemAt(int index, BaseImageSelectionInfo info)
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            // No range check is done here; the index goes straight to the child.
            r.UpdateHeaderItemAt(index, info);
        }


        /// <summary>
        /// Setzt die Daten für ein Element. Die Instanz muss vorher bereits mit GetItems() geholt worden sein
        /// </summary>        
        public void UpdateHeaderItem(BaseImageSelectionInfo info)
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            r.UpdateHeaderItem(info);
        }

        /// <summary>
        /// Löscht das angegebene Element
        /// </summary>
        /// <param name="item">Das anzugebende Element</param>
        public void DeleteItem(BaseImageSelectionInfo item)
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            r.DeleteItem(item);
        }


        /// <summary>
        /// Entfernt an der angegebenen POsition ein Element
        /// </summary>
        public void RemoveItemAt(int index)
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            r.RemoveItemAt(index);
        }


        /// <summary>
        /// Entfernt die Selektion
        /// </summary>
        public void RemoveSelection()
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            r.RemoveSelection();
        }


        /// <summary>
        /// Selektiert das Element am angegebenen Index
        /// </summary>
        public void SelectItemAt(int index)
        {
            ensureChildControl();
            TopSelectionRootControl r = (TopSelectionRootControl) Controls[0];
            r.SelectItemAt(index);
        }

        #endregion


        /// <summary>
        /// Wenn das Control gezeichnet werden soll (das erste Mal)
        /// </summary>
        protected override void OnCreateControl()
        {
            // Builds the child when the control is first created, so it exists before the first
            // paint even if no item call came earlier.
            base.OnCreateControl();
            ensureChildControl();
        }

       
        /// <summary>
        /// Wird die Clientgröße geändert, muss auch die Position des Kindes angepasst werden.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);

            ensureChildControl();

            // Re-centres the child vertically on every client-size change: a client height of 60
            // and a child height of 40 give Top 10. A child taller than the client gets a negative
            // Top.
            Controls[0].Top = (ClientSize.Height - Controls[0].Height)/2;
        }


        public event EventHandler NeedUpdateUI;


        /// <summary>
        /// Creates the inner root control once. Any existing child, of whatever type, counts as
        /// done, so the root must stay the only child, at index 0, for the casts elsewhere to hold.
        /// </summary>
        private void ensureChildControl()
        {
            if (Controls.Count > 0)
            {
                return;
            }

            // Top here is the fixed outer Height minus the inner height and 17, halved.
            // OnClientSizeChanged later recomputes it without the 17.
            TopSelectionRootControl r = new TopSelectionRootControl()
            {
                TabIndex = 0,
                Anchor = AnchorStyles.Top | AnchorStyles.Left,
                Height = DimensionInfos.CoreGlobalInnerControlHeight,
                Left = 0,
                Top = (Height - DimensionInfos.CoreGlobalInnerControlHeight - 17)/2
            };
            // Each handler is copied to a local before the null check, so an unsubscribe between
            // check and call cannot leave a null delegate to invoke. The child's args pass through
            // unchanged.
            r.PlusClick += (sender, args) =>
            {
                var handler = PlusClick;
                if (handler != null)
                {
                    handler(this, args);
                }
            };
            r.SelectedHeaderItemChanging += (sender, args) =>
            {
                var handler = SelectedHeaderItemChanging;
                if (handler != null)
                {
                    handler(this, args);
                }
            };


            r.RightClickOnItem += (sender, args) =>
            {
                var handler = RightClickOnItem;
                if (handler != null)
                {
                    handler(this, args);
                }
            };

            // Routed through the virtual OnSelectedHeaderItemChanged so a subclass can hook in;
            // the other forwarded events have no such hook.
            r.SelectedHeaderItemChanged += (sender, args) => OnSelectedHeaderItemChanged(args);

            // The child's args are dropped, and EventArgs.Empty is raised instead.
            r.NeedUpdateUI += (b, c) =>
            {
                var handler = this.NeedUpdateUI;
                if (handler != null) handler(this, EventArgs.Empty);
            };
            Controls.Add(r);
        }


        /// <summary>
        /// An override that does not call this base version stops SelectedHeaderItemChanged from
        /// reaching subscribers.
        /// </summary>
        protected virtual void OnSelectedHeaderItemChanged(SelectedHeaderItemChangedEventArgs args)
        {
            var handler = SelectedHeaderItemChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }


        #region Verstecken von unerwünschten Eigenschaften im VS

        /// <summary>
        /// Hidden from the designer and from serialization. The getter always returns the skin
        /// colour, and the setter discards the given value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return SkinHelper.TextTabsImageEditingDimensions.BackColor; }
            set { base.BackColor = SkinHelper.TextTabsImageEditingDimensions.BackColor; }
        }

        /// <summary>
        /// The new modifier hides Control.Height rather than overriding it. Only code that sees
        /// this type gets the fixed height; a call through a Control reference reaches base.Height
        /// directly.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get { return DimensionInfos.OuterControlTotalHeight; }
            set { base.Height = DimensionInfos.OuterControlTotalHeight; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            // Width may shrink to 10 pixels while the height stays pinned; the setter discards the
            // given size.
            get { return new Size(10, DimensionInfos.OuterControlTotalHeight); }
            set { base.MinimumSize = new Size(10, DimensionInfos.OuterControlTotalHeight); }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            // Both bounds pin the height, so layout can change only the width, up to 16384.
            get { return new Size(16384, DimensionInfos.OuterControlTotalHeight); }
            set { base.MaximumSize = new Size(16384, DimensionInfos.OuterControlTotalHeight); }
        }

        #endregion


        /// <summary>
        /// Gibt die Größe der Bildinhalte im Header-Parameter-Editor an
        /// </summary>
        public static Size GetContentImageDimensions()
        {
            // The size the painter scales every thumbnail into when it draws an entry.
            return ImageInfos.LayoutInhaltSize;
        }


        #region OnPaint

        /// <summary>
        /// NUR im DesignModus: Zeigt ein gepunkteten Rahmen im gesamten Bereich an.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The dashed border is drawn only in the designer; at run time nothing beyond the base
            // painting happens here.
            if (DesignModeHelper.IsDesignMode)
            {
                using (HatchBrush brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (Pen p = new Pen(brush))
                {
                    Rectangle r = ClientRectangle;
                    // Inset by one pixel because DrawRectangle covers Width+1 by Height+1 pixels,
                    // which would otherwise push the right and bottom edges outside the client
                    // area.
                    r.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(p, r);
                }
            }
        }

        #endregion


        /// <summary>
        /// Expects the child to exist already, since it reads Controls[0] without creating it. The
        /// child is centred horizontally when it fits: a client width of 500 and a child width of
        /// 300 give Left 100. A wider child keeps its current Left.
        /// </summary>
        internal void CheckRepositionRedrawChildAfterCountChange()
        {
            Control r = Controls[0];
            
            //Wenn das Control breiter als das Parent-Control ist, keine Zentrierung
            if (r.Width <= ClientSize.Width)
            {
                r.Left = (ClientSize.Width - r.Width)/2;
            }

            // Invalidate(true) also marks the child for repainting, and Update paints at once
            // instead of waiting for the message queue.
            Invalidate(true);
            Update();
        }
    }
}
