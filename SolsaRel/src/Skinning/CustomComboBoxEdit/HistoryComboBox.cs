/*
 * Keeps a most-recent-first list of up to ten entries in the combo box's own item list, and saves
 * or restores it as one serialized string in a key-value store keyed by the control's Name.
 * AddHistoryItem moves an entry to the top and trims the tail while keeping the text and selection
 * the user sees. LoadHistory replaces the items wholesale, so calling it after AddHistoryItem
 * discards entries that were not saved. The parameterless overloads use the shared
 * PersistanceHelper.Storage.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EltaTor.Tools;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;

namespace SolsaRel.Skinning.CustomComboBoxEdit
{
  public class HistoryComboBox : MyComboBoxEdit, IGetSetValue
  {
    private const int MaxHistoryItems = 10;

    /// <summary>
    /// Controls with the same Name read and write one shared stored history.
    /// </summary>
    private string HistoryKey
    {
      get
      {
        return "ComboBoxHistory." + Name;
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public object ControlValue
    {
      // Design-mode reads give an empty string and writes are ignored. At run time reads return
      // Text, while writes go through EditValue.
      get
      {
        if( DesignModeHelper.IsDesignMode )
        {
          return string.Empty;
        }

        return Text;
      }

      set
      {
        if( DesignModeHelper.IsDesignMode )
        {
          return;
        }

        EditValue = value;
      }
    }

    public void AddHistoryItem()
    {
      AddHistoryItem( Text );
    }

    public void AddHistoryItem( string text )
    {
      // Text and, for the Standard style, the selection are captured before the item list changes,
      // then put back at the end if the text no longer matches.
      string oldText = Text;
      int selStart, selLen;
      if( Properties.TextEditStyle == TextEditStyles.Standard )
      {
        selStart = SelectionStart;
        selLen = SelectionLength;
      }
      else
      {
        selStart = 0;
        selLen = 0;
      }
      // The match is case-insensitive and is removed before the insert, so that an equal new entry
      // is not the one removed. Adding "A" to ["b","a"] removes "a" and gives ["A","b"].
      var existingHistoryItem = Properties.Items.Cast<string>().FirstOrDefault( hi => string.Compare( hi, text, StringComparison.OrdinalIgnoreCase ) == 0 );
      if( existingHistoryItem != null )
      {
        Properties.Items.Remove( existingHistoryItem );
      }

      // Null or empty text inserts nothing, but the old match is still removed above and the list
      // is still trimmed below.
      if( !string.IsNullOrEmpty( text ) )
      {
        text = text.Trim();
        Properties.Items.Insert( 0, text );
      }

      // The oldest entries sit at the end, so an eleventh item is dropped from there.
      while( Properties.Items.Count > MaxHistoryItems )
      {
        Properties.Items.RemoveAt( Properties.Items.Count - 1 );
      }

      if( Text != oldText )
      {
        Text = oldText;
        if( Properties.TextEditStyle == TextEditStyles.Standard )
        {
          SelectionStart = selStart;
          SelectionLength = selLen;
        }
      }
    }

    public void ClearHistory()
    {
      ClearHistory( PersistanceHelper.Storage );
    }

    public void ClearHistory( IPersistentPairStorage storage )
    {
      Properties.Items.Clear();
      PersistanceHelper.SaveValue( storage, HistoryKey, string.Empty );
    }

    public virtual void SaveHistory()
    {
      SaveHistory( PersistanceHelper.Storage );
    }

    public virtual void SaveHistory( IPersistentPairStorage storage )
    {
      // Items are stored as their ToString values. An empty list saves an empty string rather than
      // a serialized empty array.
      var histList = Properties.Items.Cast<object>().Select( o => o.ToString() ).ToList();
      if( histList.Count > 0 )
      {
        string[] hist = histList.ToArray();
        PersistanceHelper.SaveValue( storage, HistoryKey, StringHelper.SerializeToString( hist ) );
      }
      else
      {
        PersistanceHelper.SaveValue( storage, HistoryKey, string.Empty );
      }
    }

    public virtual void LoadHistory()
    {
      LoadHistory( PersistanceHelper.Storage );
    }

    public virtual void LoadHistory( IPersistentPairStorage storage )
    {
      // A stored value that does not deserialize to a string array gives null, which leaves the
      // list empty after the Clear.
      string[] hist = StringHelper.DeserializeFromString( PersistanceHelper.RestoreValue( storage, HistoryKey, null ) as string, true ) as string[];
      Properties.Items.Clear();
      if( hist != null )
      {
        foreach( object o in hist )
        {
          Properties.Items.Add( o );
        }
      }
    }
  }
}
