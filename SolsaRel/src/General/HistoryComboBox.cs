/*
 * Keeps a list of recent entries in a combo box's items, newest first and capped at ten, and
 * stores that list as one serialized string. The storage key is built from the control's Name.
 * AddHistoryItem moves a text to the top while keeping what the user sees and has selected. The
 * save, load and clear methods use the storage passed to them, or PersistanceHelper.Storage by
 * default. ControlValue exposes Text through IGetSetValue, but at design time it returns an empty
 * string and ignores writes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;

using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Tools.Storage;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Ralvenor.EnterpriseLibrary.Tools;

namespace SolsaRel.General
{
  public class HistoryComboBox :
    Skinning.CustomComboBoxEdit.MyComboBoxEdit,
    IGetSetValue
  {
    /// <summary>
    /// History length cap; entries past this count are dropped from the end, which is the oldest.
    /// </summary>
    const int MaxHistoryItems = 10;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public object ControlValue
    {
      get
      {
        // At design time no live text is reported, so the designer does not read or set the value.
        if (DesignModeHelper.IsDesignMode)
          return string.Empty;
        else
          return Text;
      }
      set
      {
        if (!DesignModeHelper.IsDesignMode)
          EditValue = value;
      }
    }

    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    public void AddHistoryItem()
    {
      AddHistoryItem(Text);
    }

    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    public void AddHistoryItem(string text)
    {
      // Den alten Text aufbewahren.
      string oldText = Text;

      // Caret-Position und -Selektion aufbewahren.
      int oldSelectionStart;
      int oldSelectionLength;
      // Caret and selection are only read in Standard style, where the text can be edited; other
      // styles record 0 and are not restored.
      if (Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
      {
        oldSelectionStart = SelectionStart;
        oldSelectionLength = SelectionLength;
      }
      else
      {
        oldSelectionStart = 0;
        oldSelectionLength = 0;
      }

      object oldItem = null;
      // The match is case-insensitive and is removed before the insert, so the text is not listed
      // twice and an equal new entry is not the one removed.
      foreach (string item in Properties.Items)
      {
        if (string.Compare(item, text, StringComparison.OrdinalIgnoreCase) == 0)
        {
          oldItem = item;
          break;
        }
      }

      if (oldItem != null)
      {
        Properties.Items.Remove(oldItem);
      }

      // Null or empty text adds nothing. A matching empty item is still removed, and the list is
      // still trimmed.
      if (!string.IsNullOrEmpty(text))
      {
        text = text.Trim();
        Properties.Items.Insert(0, text);
      }

      // Trimming removes the last item repeatedly; for example, 11 items lose their oldest one and
      // leave 10.
      while (Properties.Items.Count > MaxHistoryItems)
      {
        Properties.Items.RemoveAt(Properties.Items.Count - 1);
      }

      // If changing the item list altered the displayed text, the old text is put back, and in
      // Standard style so are the old caret and selection.
      if (Text != oldText)
      {
        Text = oldText;
        if (Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
        {
          SelectionStart = oldSelectionStart;
          SelectionLength = oldSelectionLength;
        }
      }
    }

    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    public void ClearHistory()
    {
      ClearHistory(PersistanceHelper.Storage);
    }

    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    public void ClearHistory(IPersistentPairStorage storage)
    {
      Properties.Items.Clear();
      // Clearing writes an empty string under the key instead of removing it, which is the same
      // value SaveHistory writes for an empty list.
      PersistanceHelper.SaveValue(storage, HistoryKey, string.Empty);
    }

    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    public virtual void SaveHistory()
    {
      SaveHistory(PersistanceHelper.Storage);
    }

    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    public virtual void SaveHistory(IPersistentPairStorage storage)
    {
      List<string> items = new List<string>();
      foreach (object item in Properties.Items)
      {
        items.Add(item.ToString());
      }

      // An empty list is stored as an empty string, not as a serialized empty array.
      if (items.Count <= 0)
      {
        PersistanceHelper.SaveValue(storage, HistoryKey, string.Empty);
        return;
      }

      PersistanceHelper.SaveValue(storage, HistoryKey, StringHelper.SerializeToString(items.ToArray()));
    }

    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    public virtual void LoadHistory()
    {
      LoadHistory(PersistanceHelper.Storage);
    }

    /// <summary>
    /// Diese Methode führt ggf. einen Laufzeitfehler durch.
    /// </summary>
    public virtual void LoadHistory(IPersistentPairStorage storage)
    {
      // If the stored value is not a string or does not deserialize to a string array, items is
      // null. The list is cleared anyway, so loading with nothing stored leaves it empty.
      string[] items = StringHelper.DeserializeFromString(PersistanceHelper.RestoreValue(storage, HistoryKey) as string) as string[];
      Properties.Items.Clear();
      if (items != null)
      {
        foreach (string item in items)
        {
          Properties.Items.Add(item);
        }
      }
    }

    private string HistoryKey
    {
      // The key depends only on Name, so two combo boxes with the same Name read and write the
      // same history.
      get { return "ComboBoxHistory." + Name; }
    }
  }
}
