/*
 * Exposes one table row as the object properties C0 to C100, each forwarding a fixed cell number
 * to a shared index-based getter and setter over the row's cell array, so code that works by
 * property name can read and write cells. Reads convert the stored value according to the matching
 * column's type string, and writes store a string, with dates formatted as day.month.year in
 * German culture. Accessing an index past the end grows the cell array on demand, replacing
 * RowCells with a longer copy. The interface order position maps straight onto Index, and both
 * constructors first check by reflection that property C99 exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EltaTor.Common;
using ZetaAsync;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Main {
    /// <summary>
    /// Der Wrapper wird für die Verarbeitung mittels PoSa verwendet.
    /// </summary>
    internal sealed class RowWrapper : ZetaAsync.IOrderPositionFloat
    {
        /// <summary>
        /// Column definitions matched to cells by position; column i's Type string decides how cell
        /// i is converted on read, and cells with no column at their index are returned
        /// unconverted.
        /// </summary>
        private readonly TabularDataColumnModel[] _columns;

        /// <summary>
        /// The setter is private because ensureIndex swaps in a longer array; anyone still holding
        /// the previous array reference will not see the appended cells.
        /// </summary>
        public TabularDataCellModel[] RowCells { get; private set; }

        /// <summary>
        /// Stored as double although the constructor takes an int, because the
        /// IOrderPositionFloat.OrderPosition setter writes any double into it.
        /// </summary>
        public double Index { get; private set; }

        /// <summary>
        /// Uses empty column and cell arrays and int.MaxValue, the largest int, as the index;
        /// because of the chaining, the reflection check in the other constructor has already run
        /// before this body.
        /// </summary>
        public RowWrapper()
            : this(new TabularDataColumnModel[0], new TabularDataCellModel[0], int.MaxValue)
        {

            // Achtung: Die folgenden Ausnahmen sind bei dieser Umgebung unnötig. Für
            // Dinge wie Json-Deserialisierung und dergleichen sind sie jedoch erforderlich.
            checkThrowDiscretePropertiesPresent();
        }

        /// <summary>
        /// The arrays are kept by reference rather than copied, until ensureIndex replaces RowCells
        /// with a grown copy.
        /// </summary>
        public RowWrapper(TabularDataColumnModel[] columns, TabularDataCellModel[] rowCells, int index)
        {
            // Achtung: Die folgenden Ausnahmen sind bei dieser Umgebung unnötig. Für
            // Dinge wie Json-Deserialisierung und dergleichen sind sie jedoch erforderlich.
            checkThrowDiscretePropertiesPresent();

            _columns = columns;
            RowCells = rowCells;
            Index = index;
        }

        /// <summary>
        /// Reading or writing the order position through the interface reads or changes Index
        /// directly.
        /// </summary>
        double IOrderPositionFloat.OrderPosition
        {
            get { return Index; }
            set { Index = value; }
        }

        /// <summary>
        /// The body is empty, so an order position exists only in Index on this wrapper and nothing
        /// else is written.
        /// </summary>
        void IOrderPositionFloat.StoreOrderPosition(OrderPositionStoreInformation information)
        {
        }


        /// <summary>
        /// Property Cn always maps to cell n, and the names must stay "C" plus the number, since
        /// checkThrowDiscretePropertiesPresent looks one of them up by that name; cells beyond
        /// index 100 have no property.
        /// </summary>
        public object C0 { get { return getAt(0); } set { setAt(0, value); } }
        public object C1 { get { return getAt(1); } set { setAt(1, value); } }
        public object C2 { get { return getAt(2); } set { setAt(2, value); } }
        public object C3 { get { return getAt(3); } set { setAt(3, value); } }
        public object C4 { get { return getAt(4); } set { setAt(4, value); } }
        public object C5 { get { return getAt(5); } set { setAt(5, value); } }
        public object C6 { get { return getAt(6); } set { setAt(6, value); } }
        public object C7 { get { return getAt(7); } set { setAt(7, value); } }
        public object C8 { get { return getAt(8); } set { setAt(8, value); } }
        public object C9 { get { return getAt(9); } set { setAt(9, value); } }
        public object C10 { get { return getAt(10); } set { setAt(10, value); } }
        public object C11 { get { return getAt(11); } set { setAt(11, value); } }
        public object C12 { get { return getAt(12); } set { setAt(12, value); } }
        public object C13 { get { return getAt(13); } set { setAt(13, value); } }
        public object C14 { get { return getAt(14); } set { setAt(14, value); } }
        public object C15 { get { return getAt(15); } set { setAt(15, value); } }
        public object C16 { get { return getAt(16); } set { setAt(16, value); } }
        public object C17 { get { return getAt(17); } set { setAt(17, value); } }
        public object C18 { get { return getAt(18); } set { setAt(18, value); } }
        public object C19 { get { return getAt(19); } set { setAt(19, value); } }
        public object C20 { get { return getAt(20); } set { setAt(20, value); } }
        public object C21 { get { return getAt(21); } set { setAt(21, value); } }
        public object C22 { get { return getAt(22); } set { setAt(22, value); } }
        public object C23 { get { return getAt(23); } set { setAt(23, value); } }
        public object C24 { get { return getAt(24); } set { setAt(24, value); } }
        public object C25 { get { return getAt(25); } set { setAt(25, value); } }
        public object C26 { get { return getAt(26); } set { setAt(26, value); } }
        public object C27 { get { return getAt(27); } set { setAt(27, value); } }
        public object C28 { get { return getAt(28); } set { setAt(28, value); } }
        public object C29 { get { return getAt(29); } set { setAt(29, value); } }
        public object C30 { get { return getAt(30); } set { setAt(30, value); } }
        public object C31 { get { return getAt(31); } set { setAt(31, value); } }
        public object C32 { get { return getAt(32); } set { setAt(32, value); } }
        public object C33 { get { return getAt(33); } set { setAt(33, value); } }
        public object C34 { get { return getAt(34); } set { setAt(34, value); } }
        public object C35 { get { return getAt(35); } set { setAt(35, value); } }
        public object C36 { get { return getAt(36); } set { setAt(36, value); } }
        public object C37 { get { return getAt(37); } set { setAt(37, value); } }
        public object C38 { get { return getAt(38); } set { setAt(38, value); } }
        public object C39 { get { return getAt(39); } set { setAt(39, value); } }
        public object C40 { get { return getAt(40); } set { setAt(40, value); } }
        public object C41 { get { return getAt(41); } set { setAt(41, value); } }
        public object C42 { get { return getAt(42); } set { setAt(42, value); } }
        public object C43 { get { return getAt(43); } set { setAt(43, value); } }
        public object C44 { get { return getAt(44); } set { setAt(44, value); } }
        public object C45 { get { return getAt(45); } set { setAt(45, value); } }
        public object C46 { get { return getAt(46); } set { setAt(46, value); } }
        public object C47 { get { return getAt(47); } set { setAt(47, value); } }
        public object C48 { get { return getAt(48); } set { setAt(48, value); } }
        public object C49 { get { return getAt(49); } set { setAt(49, value); } }
        public object C50 { get { return getAt(50); } set { setAt(50, value); } }
        public object C51 { get { return getAt(51); } set { setAt(51, value); } }
        public object C52 { get { return getAt(52); } set { setAt(52, value); } }
        public object C53 { get { return getAt(53); } set { setAt(53, value); } }
        public object C54 { get { return getAt(54); } set { setAt(54, value); } }
        public object C55 { get { return getAt(55); } set { setAt(55, value); } }
        public object C56 { get { return getAt(56); } set { setAt(56, value); } }
        public object C57 { get { return getAt(57); } set { setAt(57, value); } }
        public object C58 { get { return getAt(58); } set { setAt(58, value); } }
        public object C59 { get { return getAt(59); } set { setAt(59, value); } }
        public object C60 { get { return getAt(60); } set { setAt(60, value); } }
        public object C61 { get { return getAt(61); } set { setAt(61, value); } }
        public object C62 { get { return getAt(62); } set { setAt(62, value); } }
        public object C63 { get { return getAt(63); } set { setAt(63, value); } }
        public object C64 { get { return getAt(64); } set { setAt(64, value); } }
        public object C65 { get { return getAt(65); } set { setAt(65, value); } }
        public object C66 { get { return getAt(66); } set { setAt(66, value); } }
        public object C67 { get { return getAt(67); } set { setAt(67, value); } }
        public object C68 { get { return getAt(68); } set { setAt(68, value); } }
        public object C69 { get { return getAt(69); } set { setAt(69, value); } }
        public object C70 { get { return getAt(70); } set { setAt(70, value); } }
        public object C71 { get { return getAt(71); } set { setAt(71, value); } }
        public object C72 { get { return getAt(72); } set { setAt(72, value); } }
        public object C73 { get { return getAt(73); } set { setAt(73, value); } }
        public object C74 { get { return getAt(74); } set { setAt(74, value); } }
        public object C75 { get { return getAt(75); } set { setAt(75, value); } }
        public object C76 { get { return getAt(76); } set { setAt(76, value); } }
        public object C77 { get { return getAt(77); } set { setAt(77, value); } }
        public object C78 { get { return getAt(78); } set { setAt(78, value); } }
        public object C79 { get { return getAt(79); } set { setAt(79, value); } }
        public object C80 { get { return getAt(80); } set { setAt(80, value); } }
        public object C81 { get { return getAt(81); } set { setAt(81, value); } }
        public object C82 { get { return getAt(82); } set { setAt(82, value); } }
        public object C83 { get { return getAt(83); } set { setAt(83, value); } }
        public object C84 { get { return getAt(84); } set { setAt(84, value); } }
        public object C85 { get { return getAt(85); } set { setAt(85, value); } }
        public object C86 { get { return getAt(86); } set { setAt(86, value); } }
        public object C87 { get { return getAt(87); } set { setAt(87, value); } }
        public object C88 { get { return getAt(88); } set { setAt(88, value); } }
        public object C89 { get { return getAt(89); } set { setAt(89, value); } }
        public object C90 { get { return getAt(90); } set { setAt(90, value); } }
        public object C91 { get { return getAt(91); } set { setAt(91, value); } }
        public object C92 { get { return getAt(92); } set { setAt(92, value); } }
        public object C93 { get { return getAt(93); } set { setAt(93, value); } }
        public object C94 { get { return getAt(94); } set { setAt(94, value); } }
        public object C95 { get { return getAt(95); } set { setAt(95, value); } }
        public object C96 { get { return getAt(96); } set { setAt(96, value); } }
        public object C97 { get { return getAt(97); } set { setAt(97, value); } }
        public object C98 { get { return getAt(98); } set { setAt(98, value); } }
        public object C99 { get { return getAt(99); } set { setAt(99, value); } }
        public object C100 { get { return getAt(100); } set { setAt(100, value); } }

        /// <summary>
        /// Pads the array before reading, so even a read can lengthen RowCells; for example,
        /// reading C5 on a row of 3 cells extends it to 6 cells and then converts the new cell's
        /// value.
        /// </summary>
        private object getAt(int i)
        {
            ensureIndex(i);
            return convertValueByColumn(RowCells[i].Value, i);
        }

        /// <summary>
        /// Null is stored as null, and any other value is stored as the string from convertValue; a
        /// later read passes it through convertValueByColumn, so Number and Date columns get back
        /// an int or DateTime via ConvertHelper while other types stay strings.
        /// </summary>
        private void setAt(int i, object value)
        {
            ensureIndex(i);
            RowCells[i].Value = value == null ? null : convertValue(value);
        }

        /// <summary>
        /// Converts the specified value so that clients such as serializers will work without knowledge of
        /// specialized types (like <see cref="DateTime"/>).
        /// </summary>
        private static string convertValue(object value)
        {
            // For a DateTime, only the date part is kept, so the time of day is lost on write; the
            // dd.MM.yyyy format with de-DE culture matches the culture the Date case in
            // convertValueByColumn uses to read it back.
            if (value is DateTime)
            {
                DateTime dateValue = (DateTime)value;

                // Kritisch? Offensichtlich spielt beim Deserialisieren nicht der Zeitanteil, sondern nur
                // der Datumsanteil eine Rolle. Evtl. wäre es angebracht eine Metainformation mitzugeben!
                return dateValue.ToString("dd.MM.yyyy", new CultureInfo("de-DE"));
            }

            {
                // Every other type uses its own ToString with no culture given, so formattable
                // values such as doubles are written in the current culture rather than in de-DE.
                return value.ToString();
            }
        }

        private object convertValueByColumn(object value, int index)
        {
            // Null values and cell indexes with no matching column definition skip conversion and
            // are returned as stored.
            if (value != null && index < _columns.Length)
            {
                // Enum.Parse ignores case in the column's Type string and throws ArgumentException
                // when the string names no TabularDataColumnType; a valid name that has no arm
                // below reaches the default arm and throws ArgumentOutOfRangeException. Text,
                // Money and Time return the stored value unchanged.
                return (TabularDataColumnType)Enum.Parse(typeof(TabularDataColumnType), _columns[index].Type, true) switch
                {
                    // Wird hier nichts gemacht, dann stehen anstelle der Zahlenwerte die Referenzen auf eine andere "Tabelle"!
                    TabularDataColumnType.Number => ConvertHelper.ToInt32(value),
                    TabularDataColumnType.Text => value,
                    TabularDataColumnType.Money => value,
                    TabularDataColumnType.Date => ConvertHelper.ToDateTime(value, new CultureInfo("de-DE")),
                    TabularDataColumnType.Time => value,
                    _ => throw new ArgumentOutOfRangeException(),
                };
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Builds the name "C99" with the same "C" plus number scheme as the properties and probes
        /// only that one name, so the check does not confirm the other properties, C100 included.
        /// </summary>
        private void checkThrowDiscretePropertiesPresent()
        {
            // Mit diesem Test soll hier nach dem Vorhandensein der größten Spalte in der Klasse
            // gescheckt werden. Wird die Benennung der Eigenschaften geändert, muss dies auch
            // zwingend hier durchgeführt werden. Wichtig: Die folgenden Berechnung müssen zu
            // dem selben Namenschema führen!
            string p = string.Format("C{0}", 99);

            // If the helper reports no such property, construction fails with a plain Exception
            // that names the missing property.
            if (!ReflectionHelpers.HasProperty(this, p))
            {
                throw new Exception("In der Klasse „RowWrapper“ sind die Eigenschaften unvollständig. Die Eigenschaft „" + p + "“ wurde nicht gefunden.");
            }
        }

        /// <summary>
        /// Grows RowCells to length i + 1 when it is too short and leaves it untouched otherwise;
        /// for example, with 2 cells and i = 4 the loop appends 3 new cells, giving 5.
        /// </summary>
        private void ensureIndex(int i)
        {
            if (!(RowCells.Length > i))
            {
                // Copies the current cells into a list so new cells can be appended, because an
                // array's length cannot change.
                var cells = new List<TabularDataCellModel>(RowCells);

                // Loops until the list holds index i, so only the cells up to i are added and none
                // beyond.
                while (!(cells.Count > i))
                {
                    cells.Add(new TabularDataCellModel());
                }

                // Swaps in a new array instead of resizing in place, so existing cells keep their
                // positions and the new ones follow at the end.
                RowCells = cells.ToArray();
            }
        }
    }
}
