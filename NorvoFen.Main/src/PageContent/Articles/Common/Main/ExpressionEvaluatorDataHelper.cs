/*
 * Answers geometry queries about the editor surface or a named field. Each query without a name,
 * or with an empty one, refers to the owner itself: width and right return its client width,
 * height and bottom its client height, and x, y, left and top return 0. With a name it finds the
 * field's creation information and reads the control used for size measurement. The overloads
 * without parameters pass null, and fixed spacing constants are exposed alongside.
 */
using System.Linq;
using ZetaLongPaths;
using NorvoFen.Main.PageContent.Articles.Common.Creation;

namespace NorvoFen.Main.PageContent.Articles.Common.Main
{
    using System.Windows.Forms;

    internal class ExpressionEvaluatorDataHelper
    {
        private readonly ArticleSurfaceEditorUserControl _owner;
        private readonly FieldCreationInformationCollection _creationInformations;

        public ExpressionEvaluatorDataHelper(ArticleSurfaceEditorUserControl owner, FieldCreationInformationCollection creationInformations)
        {
            _owner = owner;
            _creationInformations = creationInformations;
        }

        public double width()
        {
            return width(null);
        }

        public double width(string fieldName)
        {
            // The whole surface is measured from its client area, so borders and scroll bars are
            // not counted.
            if (string.IsNullOrEmpty(fieldName))
                return _owner.ClientSize.Width;

            Control ci = getCi(fieldName);

            return ci.Width;
        }

        public double height()
        {
            return height(null);
        }

        public double height(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return _owner.ClientSize.Height;

            Control ci = getCi(fieldName);

            return ci.Height;
        }

        public double x()
        {
            return x(null);
        }

        public double x(string fieldName)
        {
            // The surface is its own origin, so its coordinates are 0.
            if (string.IsNullOrEmpty(fieldName))
                return 0;

            Control ci = getCi(fieldName);

            return ci.Left;
        }

        public double y()
        {
            return y(null);
        }

        public double y(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return 0;

            Control ci = getCi(fieldName);

            return ci.Top;
        }

        public double left()
        {
            return left(null);
        }


        /// <summary>
        /// left gives the same value as x, and top gives the same as y.
        /// </summary>
        public double left(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return 0;

            Control ci = getCi(fieldName);

            return ci.Left;
        }

        public double top()
        {
            return top(null);
        }

        public double top(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return 0;

            Control ci = getCi(fieldName);

            return ci.Top;
        }

        public double right()
        {
            return right(null);
        }

        public double right(string fieldName)
        {
            // With the origin at 0, the right edge of the surface equals its client width.
            if (string.IsNullOrEmpty(fieldName))
                return _owner.ClientSize.Width;

            Control ci = getCi(fieldName);

            return ci.Right;
        }

        public double bottom()
        {
            return bottom(null);
        }

        public double bottom(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return _owner.ClientSize.Height;

            Control ci = getCi(fieldName);

            return ci.Bottom;
        }

        /// <summary>
        /// 30 is the same one-line height the layout engine uses to centre top-aligned labels.
        /// </summary>
        public double oneLineHeight => 30;

        /// <summary>
        /// 7 matches the gap the layout engine leaves between rows and after the label column.
        /// </summary>
        public double oneLineDistance => 7;

        public double oneColumnDistance => 7;

        public double labelYOffsetForOneRow => 5;

        private Control getCi(string fieldName)
        {
            // First throws InvalidOperationException when no field name matches, and among
            // duplicate names the first match wins.
            return _creationInformations.First(ci => ci.FieldDefinition.Name.EqualsNoCase(fieldName)).CreationResult.GetControlForSizeMeasurement();
        }
    }
}
