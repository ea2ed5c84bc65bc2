using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;
using System.ComponentModel;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.Frontend;

/// <summary>
/// Globales Kopfauswahl-Control mit den Layout-Kreisen.
/// 
/// Enthält einen Scrollbar, Infrastruktur, SpaltenInformationen, ...
/// </summary>
public class CombinedTopSelectionSelectionControl : MyScrollableControl
{

	public static Size GetContentImageDimensions()
		=> ImageInfos.LayoutInhaltSize;

	#region Constructor
	/// <summary>
	/// Konstruiert das Control
	/// </summary>
	public CombinedTopSelectionSelectionControl()
	{
		if (DesignModeHelper.IsDesignMode)
		{
			return;
		}

		DoubleBuffered = true;

		SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(ControlStyles.ResizeRedraw, true);
		SetStyle(ControlStyles.UserPaint, true);
		SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

		// Vorlage: http://msdn.microsoft.com/de-de/library/system.windows.forms.control.setstyle.aspx
		SetStyle(ControlStyles.StandardDoubleClick, false);
		SetStyle(ControlStyles.StandardClick, true);
		SetStyle(ControlStyles.Selectable, true);

		UpdateStyles();

		Enabled = true;
		Visible = true;
		TabStop = true;

		Height = DimensionInfos.OuterControlTotalHeight;

		BackColor = MyBackColor;
	}
	#endregion

	#region MyBackColor
	/// <summary>
	/// Die Hintergrundfarbe zurück.
	/// </summary>
	private Color MyBackColor
		=> ProducerSkinManager.Instance
		.CurrentSkin.TextTabsImageEditingDimensions.BackColor;
	#endregion

	#region "Events"
	/// <summary>
	/// Das Ereignis für ein Klick auf das Pluszeichen.
	/// </summary>
	public event EventHandler PlusClick;

	/// <summary>
	/// Gibt an, dass auf einen Eintrag rechts geklickt wurde.
	/// </summary>
	public event EventHandler<RightClickOnItemEventArgs> RightClickOnItem;

	/// <summary>
	/// Gibt an, dass sich der ausgewählte Eintrag ändert.
	/// </summary>
	public event EventHandler<SelectedHeaderItemChangingEventArgs> SelectedHeaderItemChanging;

	/// <summary>
	/// Gibt an, dass die ausgewählten Einträge sich geändert haben.
	/// </summary>
	public event EventHandler<SelectedHeaderItemChangedEventArgs> SelectedHeaderItemChanged;
	#endregion

	#region Select
	/// <summary>
	/// Diese Methoden setzt ebenso den Eingabefokus auf das Control.
	/// </summary>
	public void SelectAndFocus()
	{
		base.Select();
		base.Focus();

		ensureChildControl();

		Controls[0].Select();
		Controls[0].Focus();
	}
	#endregion

	#region Margin/Padding
	/// <summary>
	/// Mit dieser Eigenschaft können Sie den Abstand und die Innenfläche des Controls verwalten.
	/// Allerdings nur innerhalb der eigenen Fläche.
	/// </summary>
	protected override Padding DefaultMargin
		=> new(0, 0, 0, 0);
	#endregion

	#region ItemCount
	/// <summary>
	/// Fügt das Infoelement zum Control hinzu und markiert es direkt.
	/// </summary>
	/// <param name="info">Das hinzuzufügende Infoelement.</param>
	public void AddItem(BaseImageSelectionInfo info)
	{
		ensureChildControl();

		var child = (TopSelectionRootControl)Controls[0];
		child.AddItem(info);
		child.SelectLast();
	}

	/// <summary>
	/// Fügt die Infoelemente zum Control hinzu und markiert das erste.
	/// </summary>
	/// <param name="infos">Die hinzuzufügenden Infoelement.</param>
	public void AddItems(params BaseImageSelectionInfo[] infos)
	{
		if (ItemCount > 0)
		{
			throw new Exception("AddItems für das Header-Auswahl-Control darf nur einmal aufgerufen werden.");
		}

		ensureChildControl();

		var child = (TopSelectionRootControl)Controls[0];
		child.AddItems(infos);
		child.SelectFirst();
	}

	/// <summary>
	/// Die Anzahl derzeit vorhandenen Elemente.
	/// </summary>
	public int ItemCount
	{
		get
		{
			ensureChildControl();
			return ((TopSelectionRootControl)Controls[0]).ItemCount;
		}
	}
	#endregion

	#region GetItems
	/// <summary>
	/// Gibt alle Infoelement zurück.
	/// </summary>
	/// <returns>Die zurückgegebenen Infoelement.</returns>
	public BaseImageSelectionInfo[] GetItems()
	{
		ensureChildControl();
		return ((TopSelectionRootControl)Controls[0]).GetItems();
	}
	#endregion

	#region GetSelectedHeaderItem
	/// <summary>
	/// Gibt das ausgewählte Element zurück.
	/// </summary>
	/// <returns>Das ausgewählte Element.</returns>
	public BaseImageSelectionInfo GetSelectedHeaderItem()
	{
		ensureChildControl();
		return ((TopSelectionRootControl)Controls[0]).GetSelectedHeaderItem();
	}
	#endregion

	#region GetHeaderItemAt
	/// <summary>
	/// Gibt das angegebene Element zurück.
	/// </summary>
	/// <param name="index">Der Index des Elements.</param>
	/// <returns>Das ausgewählte Element.</returns>
	public BaseImageSelectionInfo GetHeaderItemAt(int index)
	{
		ensureChildControl();
		return ((TopSelectionRootControl)Controls[0]).GetHeaderItemAt(index);
	}
	#endregion

	#region UpdateHeaderItemAt
	/// <summary>
	/// Setzt das Element am angegebenen Index auf die übergebenen Infos.
	/// </summary>
	/// <param name="index">Der Index der durchzuführenden Aktion.</param>
	/// <param name="info">Der neue Info-Inhalt.</param>
	public void UpdateHeaderItemAt(int index, BaseImageSelectionInfo info)
	{
		ensureChildControl();
		((TopSelectionRootControl)Controls[0]).UpdateHeaderItemAt(index, info);
	}
	#endregion

	#region UpdateHeaderItem
	/// <summary>
	/// Setzt das Element am mit den angegebenen Infos übereinstimmenden Datensatz, falls vorhanden, sonst wird es hinzugefügt.
	/// </summary>
	/// <param name="info">Der neue Info-Inhalt.</param>
	public void UpdateHeaderItem(BaseImageSelectionInfo info)
	{
		ensureChildControl();
		((TopSelectionRootControl)Controls[0]).UpdateHeaderItem(info);
	}
	#endregion

	#region DeleteItem
	/// <summary>
	/// Löscht den angegebenen Kreis.
	/// </summary>
	public void DeleteItem(BaseImageSelectionInfo item)
	{
		ensureChildControl();
		((TopSelectionRootControl)Controls[0]).DeleteItem(item);
	}
	#endregion

	#region RemoveItemAt
	/// <summary>
	/// Löscht das Element am gegebenen Index.
	/// </summary>
	/// <param name="index">ab 0.</param>
	public void RemoveItemAt(int index)
	{
		ensureChildControl();
		((TopSelectionRootControl)Controls[0]).RemoveItemAt(index);
	}
	#endregion

	#region NoItemSelected
	/// <summary>
	/// Löscht die Selektion.
	/// </summary>
	public void RemoveSelection()
	{
		ensureChildControl();
		((TopSelectionRootControl)Controls[0]).RemoveSelection();
	}
	#endregion

	#region SelectItemAt
	/// <summary>
	/// Wählt das Element am gegebenen Index aus.
	/// </summary>
	/// <param name="index">ab 0.</param>
	public void SelectItemAt(int index)
	{
		ensureChildControl();
		((TopSelectionRootControl)Controls[0]).SelectItemAt(index);
	}
	#endregion

	#region OnCreateControl
	/// <summary>
	/// Steuerelement wird erstellt.
	/// </summary>
	protected override void OnCreateControl()
	{
		base.OnCreateControl();
		ensureChildControl();
	}
	#endregion

	#region OnClientSizeChanged
	/// <summary>
	/// ClientSize wurde geändert.
	/// </summary>
	protected override void OnClientSizeChanged(EventArgs e)
	{
		base.OnClientSizeChanged(e);

		ensureChildControl();
		Controls[0].Top = (ClientSize.Height - Controls[0].Height) / 2;
	}
	#endregion

	#region ensureChildControl
	/// <summary>
	/// Stellt sicher, dass das Control erstellt ist.
	/// </summary>
	private void ensureChildControl()
	{
		if (Controls.Count > 0)
		{
			return;
		}

		var child = new TopSelectionRootControl
		{
			TabIndex = 0,
			Anchor = AnchorStyles.Top | AnchorStyles.Left,
			Height = DimensionInfos.CoreGlobalInnerControlHeight,
			Left = 0,
			Top = (Height - DimensionInfos.CoreGlobalInnerControlHeight - DimensionInfos.ScrollbarHeight) / 2,
		};

		child.PlusClick += new EventHandler((_, args) => { PlusClick?.Invoke(this, args); });
		child.SelectedHeaderItemChanging += new EventHandler<SelectedHeaderItemChangingEventArgs>((_, args) => { SelectedHeaderItemChanging?.Invoke(this, args); });
		child.RightClickOnItem += new EventHandler<RightClickOnItemEventArgs>((_, args) => { RightClickOnItem?.Invoke(this, args); });
		child.SelectedHeaderItemChanged +=
			new EventHandler<SelectedHeaderItemChangedEventArgs>((_, args) => { OnSelectedHeaderItemChanged(args); });
		child.NeedUpdateUI += new EventHandler((_, _) => { NotifyNeedUpdateUI(); });

		Controls.Add(child);
	}
	#endregion

	protected virtual void OnSelectedHeaderItemChanged(SelectedHeaderItemChangedEventArgs args)
		=> SelectedHeaderItemChanged?.Invoke(this, args);

	#region BackColor
	/// <summary>
	/// Die Hintergrundfarbe des Steuerelements.
	/// </summary>
	[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
	]
	public override Color BackColor
	{
		get => MyBackColor;
		set => base.BackColor = MyBackColor;
	}
	#endregion

	#region Height
	/// <summary>
	/// Die Höhe des Steuerelements
	/// </summary>
	[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
	]
	public new int Height
	{
		get => DimensionInfos.OuterControlTotalHeight;
		set => base.Height = DimensionInfos.OuterControlTotalHeight;
	}
	#endregion

	#region MinimumSize
	/// <summary>
	/// Die Mindestgröße des Steuerelements.
	/// </summary>
	[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
	]
	public override Size MinimumSize
	{
		get => new(10, DimensionInfos.OuterControlTotalHeight);
		set => base.MinimumSize = new(10, DimensionInfos.OuterControlTotalHeight);
	}
	#endregion

	#region MaximumSize
	/// <summary>
	/// Die Maximalgröße für das Steuerelement.
	/// </summary>
	[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
	]
	public override Size MaximumSize
	{
		get => new(16384, DimensionInfos.OuterControlTotalHeight);
		set => base.MaximumSize = new(16384, DimensionInfos.OuterControlTotalHeight);
	}
	#endregion

	#region OnPaintBackground
	/// <summary>
	/// Malt anstelle des Originalhintergrundes.
	/// </summary>
	/// <param name="e">Der Aufrufparameter-Container.</param>
	protected override void OnPaintBackground(PaintEventArgs e)
	{
		base.OnPaintBackground(e);

		if (DesignModeHelper.IsDesignMode)
		{
			return;
		}

		e.Graphics.FillRectangle(
			ProducerSkinManager.Instance.GetUntranslatedBrush(MyBackColor),
			e.ClipRectangle);
	}
	#endregion

	#region OnPaint
	/// <summary>
	/// Malt das Steuerelement.
	/// </summary>
	/// <param name="e">Der Aufrufparameter-Container.</param>
	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);

		if (DesignModeHelper.IsDesignMode)
		{
			using (HatchBrush hatchBrush = new(
								   HatchStyle.DashedVertical,
								   SystemColors.ControlDark))
			{
				using (Pen p = new(hatchBrush))
				{
					var rect = ClientRectangle;
					rect.Inflate(-1, -1);

					e.Graphics.DrawRectangle(p, rect);
				}
			}

			return;
		}

		e.Graphics.FillRectangle(
			ProducerSkinManager.Instance.GetUntranslatedBrush(MyBackColor),
			e.ClipRectangle);
	}
	#endregion

	#region CheckRepositionRedrawChildAfterCountChange
	/// <summary>
	/// Reagiert auf die Anzahländerung der Kreise.
	/// Das innere Control sollte im sichtbaren Bereich sein.
	/// </summary>
	internal void CheckRepositionRedrawChildAfterCountChange()
	{
		var child = Controls[0];

		// Wenn das innere Control im Sichtbaren liegt, sollte es horizontal zentriert werden:
		if (child.Width <= ClientSize.Width)
		{
			child.Left = (ClientSize.Width - child.Width) / 2;
		}

		Invalidate(true);
		Update();
	}
	#endregion
}
