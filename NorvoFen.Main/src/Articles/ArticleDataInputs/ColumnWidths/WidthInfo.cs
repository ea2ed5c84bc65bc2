/*
 * Immutable record of a named width with a numeric value and integer divisor, all set once in the
 * constructor.
 */
namespace NorvoFen.Main.Articles.ArticleDataInputs.ColumnWidths
{
    internal sealed class WidthInfo
    {
        #region Constructor

        public WidthInfo(string name, double value, int divisor)
        {
            Name = name;
            Value = value;
            Divisor = divisor;
        }

        #endregion

        #region Properties

        public string Name { get; }
        public double Value { get; }
        public int Divisor { get; }

        #endregion

        #region Methods

        /// <summary>
        /// String conversion yields only Name, omitting value and divisor.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion
    }
}
