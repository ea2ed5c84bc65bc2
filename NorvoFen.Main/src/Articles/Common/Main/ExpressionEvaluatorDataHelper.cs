/*
 * Answers geometry queries for expressions. Each position or size method, called without a field
 * name, describes the owner control's client area; called with a name, it reads that field's
 * measurement control. Fields are looked up by name, ignoring case, in the collection handed in at
 * construction, so a field needs a creation result before its geometry is asked for. Four fixed
 * pixel constants complete the set.
 */
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.Articles.Common.Creation;
using ZetaLongPaths;

namespace NorvoFen.Main.Articles.Common.Main
{
    // ReSharper disable InconsistentNaming

    /// <summary>
    /// Data-Resolver for provisinng x, y, width, height, etc. for the EvaluationEngine
    /// </summary>
    internal class ExpressionEvaluatorDataHelper
    {
        /// <summary>
        /// Supplies the client area used when no field name is given.
        /// </summary>
        private readonly ArticleSurfaceEditorUserControl _owner;
        /// <summary>
        /// Searched again on every named query; nothing is cached.
        /// </summary>
        private readonly FieldCreationInformationCollection _creationInformations;

        public ExpressionEvaluatorDataHelper(ArticleSurfaceEditorUserControl owner, FieldCreationInformationCollection creationInformations)
        {
            _owner = owner;
            _creationInformations = creationInformations;
        }

        /// <summary>
        /// Each parameterless overload passes null, which the named overload treats the same as an
        /// empty name.
        /// </summary>
        public double width()
        {
            return width(null);
        }

        public double width(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return _owner.ClientSize.Width;
            }

            var ci = getCi(fieldName);
            return ci.Width;
        }

        public double height()
        {
            return height(null);
        }

        public double height(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return _owner.ClientSize.Height;
            }

            var ci = getCi(fieldName);
            return ci.Height;
        }

        public double x()
        {
            return x(null);
        }

        public double x(string fieldName)
        {
            // The client area starts at the origin, so the owner's left and top are 0, while its
            // right and bottom equal its width and height.
            if (string.IsNullOrEmpty(fieldName))
            {
                return 0;
            }

            var ci = getCi(fieldName);
            return ci.Left;
        }

        public double y()
        {
            return y(null);
        }

        public double y(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return 0;
            }

            var ci = getCi(fieldName);
            return ci.Top;
        }

        public double left()
        {
            return left(null);
        }

        /// <summary>
        /// Left and x return the same value, as do top and y.
        /// </summary>
        public double left(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return 0;
            }

            var ci = getCi(fieldName);
            return ci.Left;
        }

        public double top()
        {
            return top(null);
        }

        public double top(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return 0;
            }

            var ci = getCi(fieldName);
            return ci.Top;
        }

        public double right()
        {
            return right(null);
        }

        public double right(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return _owner.ClientSize.Width;
            }

            var ci = getCi(fieldName);
            // Control.Right is Left plus Width, so a field at Left 20 with Width 100 yields 120.
            return ci.Right;
        }

        public double bottom()
        {
            return bottom(null);
        }

        public double bottom(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return _owner.ClientSize.Height;
            }

            var ci = getCi(fieldName);
            return ci.Bottom;
        }

        /// <summary>
        /// Fixed pixel constants: a 30-pixel line, 7 pixels between lines and between columns, and
        /// a 5-pixel label offset.
        /// </summary>
        public double oneLineHeight
        {
            get { return 30.0; }
        }

        public double oneLineDistance
        {
            get { return 7.0; }
        }

        public double oneColumnDistance
        {
            get { return 7.0; }
        }

        public double labelYOffsetForOneRow
        {
            get { return 5.0; }
        }

        /// <summary>
        /// Takes the first field whose name matches, ignoring case; First throws
        /// InvalidOperationException when none matches. The geometry comes from the control that
        /// GetControlForSizeMeasurement returns.
        /// </summary>
        private Control getCi(string fieldName)
        {
            return _creationInformations.First(ci => ci.FieldDefinition.Name.EqualsNoCase(fieldName)).CreationResult.GetControlForSizeMeasurement();
        }
    }

    // ReSharper restore InconsistentNaming
}
