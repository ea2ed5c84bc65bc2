/*
 * Supplies the date-time mask manager for the custom date editor: the outer class wraps a core
 * manager in the select-all enhancer, and the core changes how initial edit text becomes a value.
 * The second outer constructor builds the core from the same arguments, so both constructors end
 * with one wrapped core.
 */
using System;
using DevExpress.Data.Mask;
using DevExpress.Data.Mask.Internal;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit
{
    public class MyDateTimeMaskManager : MyMaskManagerSelectAllEnhancer<MyDateTimeMaskManagerCore>
    {
        public MyDateTimeMaskManager(MyDateTimeMaskManagerCore nested) : base(nested)
        {
        }

        public MyDateTimeMaskManager(DateTimeMaskValueKind maskValueKind, string mask, bool isOperatorMask,
            System.Globalization.CultureInfo culture, bool allowNull, bool spinWithCarry) : this(
            new MyDateTimeMaskManagerCore(maskValueKind, mask, isOperatorMask, culture, allowNull, spinWithCarry))
        {
        }
    }

    public class MyDateTimeMaskManagerCore : DateTimeMaskManagerCore
    {
        private readonly System.Globalization.CultureInfo _culture;

        public MyDateTimeMaskManagerCore(DateTimeMaskValueKind maskValueKind, string mask, bool isOperatorMask,
            System.Globalization.CultureInfo culture, bool allowNull, bool spinWithCarry) : base(maskValueKind, mask,
            isOperatorMask, culture, allowNull, spinWithCarry, default)
        {
            // Kept so SetInitialEditText parses with the same culture the mask was built with.
            _culture = culture;
        }

        public override void SetInitialEditText(string initialEditText)
        {
            // Runs the base class's KillCurrentElementEditor by name through reflection before the
            // new value is set.
            ReflectionHelpers.CallMethod(this, "KillCurrentElementEditor");
            DateTime? currentValue = null;
            // Empty text, or text the stored culture cannot parse, leaves the value null instead
            // of throwing.
            if (!string.IsNullOrEmpty(initialEditText) &&
                DateTime.TryParse(initialEditText,
                    _culture, System.Globalization.DateTimeStyles.None, out var parsedValue))
                currentValue = parsedValue;
            this.SetInitialEditValue(currentValue);
        }
    }
}
