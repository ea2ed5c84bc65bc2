/*
 * Presents one tabular-data row as eleven object properties, C0 to C10, backed by an array of cell
 * models and an array of column models. Reads go through getAt, which rejects indexes of MaxCols
 * or more, pads the cell array with empty cells, and converts the stored value according to the
 * column's declared type. Writes go through setAt, which pads the same way and stores the value as
 * a string, with dates written as German day.month.year. The row also takes part in float-based
 * ordering by mapping its order position onto Index.
 */
using EltaTor.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZetaAsync;
using NorvoFen.Main.App;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;

namespace NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Main
{
    internal sealed class RowWrapper : IOrderPositionFloat
    {
        /// <summary>
        /// Equals the number of C properties; getAt throws for any index of 11 or more.
        /// </summary>
        private const int MaxCols = 11;

        private readonly TabularDataColumnModel[] _columns;
        public TabularDataCellModel[] RowCells { get; private set; }
        public double Index { get; private set; }

        /// <summary>
        /// Builds an empty row whose Index is the largest int value.
        /// </summary>
        public RowWrapper()
            : this(new TabularDataColumnModel[0], new TabularDataCellModel[0], Int32.MaxValue)
        {

        }
        /// <summary>
        /// Both arrays are kept as given; ensureIndex may later swap RowCells for a longer copy, so
        /// the caller's array then no longer reflects new cells.
        /// </summary>
        public RowWrapper(TabularDataColumnModel[] columns, TabularDataCellModel[] rowCells, int index)
        {
            _columns = columns;
            RowCells = rowCells;
            Index = index;
        }

        /// <summary>
        /// Order position and Index are the same value; setting either changes the other.
        /// </summary>
        double IOrderPositionFloat.OrderPosition
        {
            get
            {
                return Index;
            }
            set
            {
                Index = value;
            }
        }

        void IOrderPositionFloat.StoreOrderPosition(OrderPositionStoreInformation information)
        {

        }

        /// <summary>
        /// Each C property forwards to getAt and setAt with its fixed index, so Cn always addresses
        /// cell n and column n.
        /// </summary>
        public object C0
        {
            get
            {
                return getAt(0);
            }
            set
            {
                setAt(0, value);
            }
        }

        public object C1
        {
            get
            {
                return getAt(1);
            }
            set
            {
                setAt(1, value);
            }
        }

        public object C2
        {
            get
            {
                return getAt(2);
            }
            set
            {
                setAt(2, value);
            }
        }

        public object C3
        {
            get
            {
                return getAt(3);
            }
            set
            {
                setAt(3, value);
            }
        }

        public object C4
        {
            get
            {
                return getAt(4);
            }
            set
            {
                setAt(4, value);
            }
        }

        public object C5
        {
            get
            {
                return getAt(5);
            }
            set
            {
                setAt(5, value);
            }
        }

        public object C6
        {
            get
            {
                return getAt(6);
            }
            set
            {
                setAt(6, value);
            }
        }

        public object C7
        {
            get
            {
                return getAt(7);
            }
            set
            {
                setAt(7, value);
            }
        }

        public object C8
        {
            get
            {
                return getAt(8);
            }
            set
            {
                setAt(8, value);
            }
        }

        public object C9
        {
            get
            {
                return getAt(9);
            }
            set
            {
                setAt(9, value);
            }
        }


        /// <summary>
        /// Index 10 is the last one getAt accepts.
        /// </summary>
        public object C10
        {
            get
            {
                return getAt(10);
            }
            set
            {
                setAt(10, value);
            }
        }


        /// <summary>
        /// Null clears the cell; any other value is stored as text. Padding runs first, so writing
        /// C7 on a three-cell row creates cells 3 to 7.
        /// </summary>
        private void setAt(int i, object value)
        {
            ensureIndex(i);
            RowCells[i].Value = value == null
                                    ? null
                                    : convertValue(value);
        }

        /// <summary>
        /// A boxed DateTime matches the nullable cast, so day 5 of month 3 becomes "05.03." plus
        /// the four-digit year; other values use ToString, so the int 42 becomes "42".
        /// </summary>
        private static string convertValue(object value)
        {
            var date = value as DateTime?;
            if (date != null)
            {
                return date.Value.ToString("dd.MM.yyyy", new CultureInfo("de-DE"));
            }

            return value.ToString();
        }

        /// <summary>
        /// The column's Type string is parsed case-insensitively on every read, so "number" selects
        /// NUMBER; a name not in the enum makes Enum.Parse throw. Null values and cells beyond the
        /// column array are returned unchanged.
        /// </summary>
        private object convertValueByColumn(object value, int index)
        {
            if (value != null && index < _columns.Length)
            {
                var type = (TabularDataColumnType)Enum.Parse(typeof(TabularDataColumnType), _columns[index].Type, true);

                switch (type)
                {
                    case TabularDataColumnType.TEXT:
                        return value;
                    case TabularDataColumnType.NUMBER:
                        return value.ToInt32();
                    case TabularDataColumnType.SELECT:
                        return value;

                    case TabularDataColumnType.DATE:
                        return value.ToDateTime(new CultureInfo("de-DE"));
                    case TabularDataColumnType.LINK:
                        return value;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            return value;
        }

        /// <summary>
        /// Reading can grow RowCells as a side effect, because padding happens before conversion.
        /// </summary>
        private object getAt(int i)
        {
            if (i >= MaxCols)
            {
                throw new ZpMainException(string.Format(Resources.MaxCols, MaxCols));
            }
            ensureIndex(i);
            return convertValueByColumn(RowCells[i].Value, i);
        }

        /// <summary>
        /// Copies the existing cell references and appends new cells until index i exists, so a row
        /// of length 3 asked for index 5 gains three cells.
        /// </summary>
        private void ensureIndex(int i)
        {
            if (RowCells.Length <= i)
            {
                var rowCells = new List<TabularDataCellModel>(RowCells);
                while (rowCells.Count <= i)
                {
                    rowCells.Add(new TabularDataCellModel());
                }
                RowCells = rowCells.ToArray();
            }
        }
    }
}
