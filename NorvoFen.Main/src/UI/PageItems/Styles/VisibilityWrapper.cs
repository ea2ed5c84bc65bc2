/*
 * Holds one WebStyleVisibilityKind value and turns it into text through
 * StringHelper.GetEnumDescription, while Value returns the raw value.
 */
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using Ralvenor.EnterpriseLibrary.Tools;

namespace NorvoFen.Main.UI.PageItems.Styles
{
    internal class VisibilityWrapper
    {

        /// <summary>
        /// Set only in the constructor, so a wrapper's value never changes.
        /// </summary>
        private readonly WebStyleVisibilityKind _value;

        public VisibilityWrapper(WebStyleVisibilityKind value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return StringHelper.GetEnumDescription(_value);
        }

        public WebStyleVisibilityKind Value
        {
            get
            {
                return _value;
            }
        }

    }
}
