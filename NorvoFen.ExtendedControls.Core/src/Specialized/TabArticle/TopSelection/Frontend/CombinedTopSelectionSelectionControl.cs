using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Configuration;

#nullable enable

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.Frontend;

public class CombinedTopSelectionSelectionControl : MyScrollableControl
{
    #region public static method

    public static Size GetContentImageDimensions() => ImageInfos.LayoutInhaltSize;

    #endregion public static method

    #region public constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="CombinedTopSelectionSelectionControl"/> class.
    /// </summary>
    public CombinedTopSelectionSelectionControl()
    {
        if (!DesignModeHelper.IsDesignMode)
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.Selectable, true);
            UpdateStyles();

            Enabled = true;
            Visible = true;
            TabStop = true;
            Height = DimensionInfos.OuterControlTotalHeight;
            BackColor = ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.BackColor;
        }
    }

    #endregion public constructor

    #region public event

    /// <summary>
    /// Tritt auf, wenn der Benutzer auf den Plus-Button geklickt hat.
    /// </summary>
    public event EventHandler? PlusClick;

    /// <summary>
    /// Event, welches auftritt, wenn ein Rechtsklick auf einem Element erfolgt.
    /// </summary>
    public event EventHandler<RightClickOnItemEventArgs>? RightClickOnItem;

    /// <summary>
    /// Event, welches auftritt, wenn ein Element selektiert werden soll.
    /// Die Selektion kann hier noch verweigert werden.
    /// </summary>
    public event EventHandler<SelectedTabItemChangingEventArgs>? SelectedHeaderItemChanging;

    /// <summary>
    /// Event, welches auftritt, wenn das Auswählen eines Elements geschehen ist.
    /// </summary>
    public event EventHandler<SelectedTabItemChangedEventArgs>? SelectedHeaderItemChanged;

    #endregion public event

    #region public method

    public void SelectAndFocus()
    {
        base.Select();
        base.Focus();

        // Jetzt noch nachfassen, falls ein Scrollable darin ist:
        ensureChildControl();
        Controls[0].Select();
        Controls[0].Focus();
    }

    protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

    /// <summary>
    /// Fügt ein Element in die Story-Selektion ein.
    /// </summary>
    public void AddItem(BaseTabItemInfo info)
    {
        ensureChildControl();

        var ctrl = (TopSelectionRootControl)Controls[0];
        ctrl.AddItem(info);
        ctrl.SelectLast();
    }

    /// <summary>
    /// Fügt Items in die Selektion ein.
    /// </summary>
    public void AddItems(params BaseTabItemInfo[] infos)
    {
        if (ItemCount > 0)
        {
            throw new Exception("AddItems für das Header-Auswahl-Control darf nur einmal aufgerufen werden.");
        }

        ensureChildControl();
        var ctrl = (TopSelectionRootControl)Controls[0];
        ctrl.AddItems(infos);
        ctrl.SelectFirst();
    }

    /// <summary>
    /// Gets or Sets EmptyText.
    /// </summary>
    public string EmptyText
    {
        get 
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).EmptyText;
        }
        set 
        {
            ensureChildControl();
            ((TopSelectionRootControl)Controls[0]).EmptyText = value;
        }
    }

    /// <summary>
    /// Gets number of items.
    /// </summary>
    public int ItemCount
    {
        get 
        {
            ensureChildControl();
            return ((TopSelectionRootControl)Controls[0]).ItemCount;
        }
    }

    /// <summary>
    /// Gets a copy of the items array.
    /// </summary>
    public BaseTabItemInfo[] GetItems()
    {
        ensureChildControl();
        return ((TopSelectionRootControl)Controls[0]).GetItems();
    }

    /// <summary>
    /// Gets the selected tab item.
    /// </summary>
    public BaseTabItemInfo? GetSelectedHeaderItem()
    {
        ensureChildControl();
        return ((TopSelectionRootControl)Controls[0]).GetSelectedHeaderItem();
    }

    /// <summary>
    /// Gibt ein Element zurück.
    /// </summary>
    public BaseTabItemInfo? GetHeaderItemAt(int index)
    {
        ensureChildControl();
        return ((TopSelectionRootControl)Controls[0]).GetHeaderItemAt(index);
    }

    /// <summary>
    /// Aktualisiert das Element an der angegebenen Position.
    /// </summary>
    public void UpdateHeaderItemAt(int index, BaseTabItemInfo info)
    {
        ensureChildControl();
        ((TopSelectionRootControl)Controls[0]).UpdateHeaderItemAt(index, info);
    }

    /// <summary>
    /// Aktualisiert das Element.
    /// </summary>
    public void UpdateHeaderItem(BaseTabItemInfo info)
    {
        ensureChildControl();
        ((TopSelectionRootControl)Controls[0]).UpdateHeaderItem(info);
    }

    /// <summary>
    /// Entfernt das Element.
    /// </summary>
    public void DeleteItem(BaseTabItemInfo item)
    {
        ensureChildControl();
        ((TopSelectionRootControl)Controls[0]).DeleteItem(item);
    }

    /// <summary>
    /// Entfernt das Element an der angegebenen Position.
    /// </summary>
    public void RemoveItemAt(int index)
    {
        ensureChildControl();
        ((TopSelectionRootControl)Controls[0]).RemoveItemAt(index);
    }

    /// <summary>
    /// Entfernt die Auswahl.
    /// </summary>
    public void RemoveSelection()
    {
        ensureChildControl();
        ((TopSelectionRootControl)Controls[0]).RemoveSelection();
    }

    /// <summary>
    /// Wählt das Item an der angegeben Stelle aus.
    /// </summary>
    public void SelectItemAt(int index)
    {
        ensureChildControl();
        ((TopSelectionRootControl)Controls[0]).SelectItemAt(index);
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        ensureChildControl();
    }

    protected override void OnClientSizeChanged(EventArgs e)
    {
        base.OnClientSizeChanged(e);

        ensureChildControl();
        Controls[0].Top = (ClientSize.Height - Controls[0].Height) / 2;
    }

    private void ensureChildControl()
    {
        if (Controls.Count > 0)
        {
            return;
        }

        // Child-Control hinzufügen:
        var customheader = new TopSelectionRootControl
        {
            TabIndex = 0,
            Anchor = AnchorStyles.Top | AnchorStyles.Left,
            Height = DimensionInfos.CoreGlobalInnerControlHeight,
            Left = 0,
            Top = ((Height - DimensionInfos.CoreGlobalInnerControlHeight - 17) / 2)
        };
        customheader.PlusClick += (_, args) =>
        {
            PlusClick?.Invoke(this, args);

            // Colors with Theme-Switching have changed. So we need a complete redraw. Direct "Refresh" does not help.
            // Arranging the Control should do the job, but is not. So I have put the BackColor and ForeColor in the Control
            // and added them to the Theming-Switch.
            Refresh();
        };
        customheader.SelectedHeaderItemChanging += (_, args) => SelectedHeaderItemChanging?.Invoke(this, args);
        customheader.RightClickOnItem += (_, args) => RightClickOnItem?.Invoke(this, args);
        customheader.SelectedHeaderItemChanged += (_, args) => SelectedHeaderItemChanged?.Invoke(this, args);
        customheader.NeedUpdateUI += (_, _) => NotifyNeedUpdateUI();
        Controls.Add(customheader);
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color BackColor
    {
        get => ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.BackColor;
        set => base.BackColor = ProducerSkinManager.Instance.CurrentSkin.TextTabsImageEditingDimensions.BackColor;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new int Height
    {
        get => DimensionInfos.OuterControlTotalHeight;
        set => base.Height = DimensionInfos.OuterControlTotalHeight;
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MinimumSize
    {
        get => new Size(10, DimensionInfos.OuterControlTotalHeight);
        set => base.MinimumSize = new Size(10, DimensionInfos.OuterControlTotalHeight);
    }

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Size MaximumSize
    {
        get => new Size(16384, DimensionInfos.OuterControlTotalHeight);
        set => base.MaximumSize = new Size(16384, DimensionInfos.OuterControlTotalHeight);
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        base.OnPaintBackground(e);

        if (!DesignModeHelper.IsDesignMode)
        {
            e.Graphics.Clear(BackColor);
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        if (DesignModeHelper.IsDesignMode)
        {
            using var brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark);
            using var pen = new Pen(brush);
            var rect = ClientRectangle;
            rect.Inflate(-1, -1);
            e.Graphics.DrawRectangle(pen, rect);
        }
        else
        {
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawLine(
                ProducerSkinManager.Instance.GetUntranslatedPen(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.AssetManagementImagesDialogSeparatorColor),
                new Point { X = ClientRectangle.Left, Y = ClientRectangle.Bottom - 1 },
                new Point { X = ClientRectangle.Right, Y = ClientRectangle.Bottom - 1 });
        }
    }

    internal void CheckRepositionRedrawChildAfterCountChange()
    {
        var ctrl = Controls[0];
        if (ctrl.Width <= ClientSize.Width)
        {
            ctrl.Left = (ClientSize.Width - ctrl.Width) / 2;
        }

        Invalidate(true);
        Update();
    }

    #endregion private method
}
