using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NorvoFen.Main.UI.Html.Common
{
   public class HtmlEditorAccelerators
   {
      /// <summary>
      /// Maps each key-and-modifier combination to the editor command it triggers, so each
      /// combination holds at most one command.
      /// </summary>
      private readonly Dictionary<Accelerator, HtmlEditorCommand> _keys = new Dictionary<Accelerator, HtmlEditorCommand>();

      /// <summary>
      /// Builds and fills a new instance on every access, so callers can change the result without
      /// affecting anyone else's copy.
      /// </summary>
      public static HtmlEditorAccelerators DefaultAccelerators
      {
         get
         {
            HtmlEditorAccelerators a = new HtmlEditorAccelerators();

            // Clipboard keys that use Insert and Delete; Shift+Delete cuts, while a plain Delete
            // stays a separate command.
            a.AddKey(HtmlEditorCommand.SpellCheck, Keys.F7, false, false, false);
            a.AddKey(HtmlEditorCommand.Copy, Keys.Insert, true, false, false);
            a.AddKey(HtmlEditorCommand.Paste, Keys.Insert, false, true, false);
            a.AddKey(HtmlEditorCommand.Cut, Keys.Delete, false, true, false);
            a.AddKey(HtmlEditorCommand.Delete, Keys.Delete, false, false, false);

            // The two-argument overload means Ctrl only, so these are Ctrl+C, Ctrl+V, Ctrl+X,
            // Ctrl+Y and Ctrl+Z.
            a.AddKey(HtmlEditorCommand.Copy, Keys.C);
            a.AddKey(HtmlEditorCommand.Paste, Keys.V);
            a.AddKey(HtmlEditorCommand.Cut, Keys.X);
            a.AddKey(HtmlEditorCommand.Redo, Keys.Y);
            a.AddKey(HtmlEditorCommand.Undo, Keys.Z);

            // The same letter can serve two commands when the modifiers differ, for example
            // Ctrl+Shift+K for Italic and Ctrl+K for Hyperlink, or Ctrl+R and Ctrl+Shift+R.
            a.AddKey(HtmlEditorCommand.Bold, Keys.F, true, true);
            a.AddKey(HtmlEditorCommand.Italic, Keys.K, true, true);
            a.AddKey(HtmlEditorCommand.Underline, Keys.U, true, true);
            a.AddKey(HtmlEditorCommand.JustifyLeft, Keys.L);
            a.AddKey(HtmlEditorCommand.JustifyCenter, Keys.E);
            a.AddKey(HtmlEditorCommand.JustifyRight, Keys.R);
            a.AddKey(HtmlEditorCommand.Hyperlink, Keys.K);
            a.AddKey(HtmlEditorCommand.SelectAll, Keys.A, true, false);
            a.AddKey(HtmlEditorCommand.Statistics, Keys.I, true, true);
            a.AddKey(HtmlEditorCommand.ReplaceNbsp, Keys.R, true, true);

            return a;
         }
      }

      /// <summary>
      /// The match must be exact: Ctrl+Shift+C does not find the Ctrl+C entry because the Shift
      /// flag differs.
      /// </summary>
      public HtmlEditorCommand Lookup(Keys key, bool ctrl, bool shift, bool alt)
      {
         Accelerator a = new Accelerator();
         a.Key = key;
         a.Ctrl = ctrl;
         a.Shift = shift;
         a.Alt = alt;

         // Scans every entry and compares it with ==, which checks all four fields, instead of
         // using the dictionary's hashed lookup.
         foreach (Accelerator accelerator in _keys.Keys)
         {
            if (accelerator == a)
               return _keys[accelerator];
         }

         // Unmapped combinations fall through to None, so callers can test for None instead of
         // catching an exception.
         return HtmlEditorCommand.None;
      }

      protected void AddKey(HtmlEditorCommand cmd, Keys key, bool ctrl, bool shift, bool alt)
      {
         Accelerator a = new Accelerator();
         a.Key = key;
         a.Ctrl = ctrl;
         a.Shift = shift;
         a.Alt = alt;

         // The indexer overwrites any command already stored for the same combination instead of
         // throwing on a duplicate.
         _keys[a] = cmd;
      }

      /// <summary>
      /// Shorthand for Ctrl plus the key, with no Shift or Alt.
      /// </summary>
      protected void AddKey(HtmlEditorCommand cmd, Keys key)
      {
         AddKey(cmd, key, true, false, false);
      }
      /// <summary>
      /// Shorthand that leaves Alt unset.
      /// </summary>
      protected void AddKey(HtmlEditorCommand cmd, Keys key, bool ctrl, bool shift)
      {
         AddKey(cmd, key, ctrl, shift, false);
      }

      /// <summary>
      /// Value-type key for the dictionary; two instances with the same key and flags count as
      /// equal and hash the same.
      /// </summary>
      protected struct Accelerator : IComparable, IComparable<Accelerator>, IEquatable<Accelerator>
      {
         public Keys Key;
         public bool Ctrl;
         public bool Shift;
         public bool Alt;

         public override bool Equals(object obj)
         {
            Accelerator ob = (Accelerator)obj;
            return Equals(ob);
         }

         public static bool operator ==(Accelerator a, Accelerator b)
         {
            return a.Equals(b);
         }

         public static bool operator !=(Accelerator a, Accelerator b)
         {
            return !a.Equals(b);
         }

         /// <summary>
         /// Folds each field in with a factor of 29; with the key value k and Ctrl only, the result
         /// is ((k*29+1)*29+0)*29+0 = 841k+841.
         /// </summary>
         public override int GetHashCode()
         {
            int result = Key.GetHashCode();
            result = 29 * result + Ctrl.GetHashCode();
            result = 29 * result + Shift.GetHashCode();
            result = 29 * result + Alt.GetHashCode();

            return result;
         }

         public int CompareTo(object obj)
         {
            return CompareTo((Accelerator)obj);
         }
         public int CompareTo(Accelerator other)
         {
            if (Equals(other))
               return 0;
            return 1;
         }

         /// <summary>
         /// Compares the key as its integer value together with the three modifier flags.
         /// </summary>
         public bool Equals(Accelerator o)
         {
            return ((int)Key).Equals((int)o.Key) && Ctrl.Equals(o.Ctrl) && Shift.Equals(o.Shift) && Alt.Equals(o.Alt);
         }

      }
   }
}
