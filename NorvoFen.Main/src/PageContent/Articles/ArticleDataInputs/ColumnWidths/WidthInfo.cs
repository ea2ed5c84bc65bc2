/*
 * Immutable record of a named column width and its divisor; ToString returns only the name, so
 * lists that show the object display the name.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ColumnWidths {
  internal sealed class WidthInfo {
    public string Name {
      get;
    }

    public double Value {
      get;
    }

    public int Divisor {
      get;
    }

    public WidthInfo(
      string name, 
      double value, 
      int columns) {

      Name = name;
      Value = value;
      Divisor = columns;
    }

    public override string ToString() {
      return Name;
    }
  }
}
