/*
 * Base for the column-element editors. It lets a derived control fill its type combo box without
 * reacting to the change events that filling raises, and it hands a type switch up to the parent
 * editor.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
// ReSharper disable ConvertPropertyToExpressionBody
#pragma warning disable 1591

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing.Elements {
    public class TabularDataElementBaseControl : DevExpressXtraUserControlBase {
        private bool _isDuringFill;

        /// <summary>
        /// The direct Parent must be a TabularDataColumnsEditUserControl or the cast throws. A null
        /// type becomes the enum's default value.
        /// </summary>
        internal void SelfSwitchToType(ITabularDataElementControl control, TabularDataColumnType? type) {
            var p = (TabularDataColumnsEditUserControl)Parent;
            p.SwitchCurrentTypeTo(type.GetValueOrDefault());
        }

        /// <summary>
        /// The flag is cleared in finally, so an exception in fillCode cannot leave change handling
        /// switched off.
        /// </summary>
        protected void ElementTypeFillProtect(Action fillCode) {
            _isDuringFill = true;
            try {
                fillCode?.Invoke();
            }
            finally {
                _isDuringFill = false;
            }
        }
        protected void ElementTypeChangeProtect(Action changeCode) {
            if (!_isDuringFill) {
                changeCode?.Invoke();
            }
        }
    }
}
