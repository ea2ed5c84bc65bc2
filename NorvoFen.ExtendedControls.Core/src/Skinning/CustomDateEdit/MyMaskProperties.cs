/*
 * Mask properties whose default mask manager is chosen by mask type, and both date-time types go
 * to the custom date-time manager. The instance override delegates to an internal static method,
 * so any MaskProperties can be turned into a manager the same way.
 */
using System;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors.Mask;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit
{
    public class MyMaskProperties : MaskProperties
    {
        public MyMaskProperties(MaskProperties data) : base(data)
        {
        }

        public MyMaskProperties()
        {
        }

        public override MaskManager CreateDefaultMaskManager()
        {
            return CreateDefaultMaskManager(this);
        }

        internal static MaskManager CreateDefaultMaskManager(MaskProperties mask)
        {
            // A null culture falls back to the current culture and a null edit mask to an empty
            // string, so no manager below receives null for these.
            System.Globalization.CultureInfo uiCulture = mask.Culture ?? System.Globalization.CultureInfo.CurrentCulture;
            string empty = mask.EditMask ?? string.Empty;
            switch (mask.MaskType)
            {
                case MaskType.Numeric:
                    // AllowNullInput is read by name through reflection and passed to the numeric
                    // manager and to both date-time managers.
                    return new NumericMaskManager(empty, uiCulture, ReflectionHelpers.GetProperty<bool>(mask, "AllowNullInput"));
                case MaskType.RegEx:
                    // With IgnoreMaskBlank, a non-empty pattern is made optional, so \d+ becomes
                    // (\d+)? and empty input matches; an empty pattern stays as it is.
                    if (mask.IgnoreMaskBlank && empty.Length > 0)
                        empty = "(" + empty + ")?";
                    return new RegExpMaskManager(empty, false, mask.AutoComplete != AutoCompleteType.None, mask.AutoComplete == AutoCompleteType.Optimistic,
                        mask.ShowPlaceHolders, mask.PlaceHolder, uiCulture, new bool?());
                case MaskType.DateTime:
                    return new MyDateTimeMaskManager(
                        DevExpress.Data.Mask.Internal.DateTimeMaskValueKind.DateTime, empty,
                        false, uiCulture, ReflectionHelpers.GetProperty<bool>(mask, "AllowNullInput"), false);
                // Differs from the DateTime case only by passing true for isOperatorMask.
                case MaskType.DateTimeAdvancingCaret:
                    return new MyDateTimeMaskManager(
                        DevExpress.Data.Mask.Internal.DateTimeMaskValueKind.DateTime, empty,
                        true, uiCulture, ReflectionHelpers.GetProperty<bool>(mask, "AllowNullInput"), false);
                case MaskType.Regular:
                    return new RegularMaskManager(empty, uiCulture, mask.PlaceHolder, mask.SaveLiteral,
                        mask.IgnoreMaskBlank);
                case MaskType.Simple:
                    return new SimpleMaskManager(empty, uiCulture, mask.PlaceHolder, mask.SaveLiteral, mask.IgnoreMaskBlank);
                default:
                    // Any other mask type gets no manager.
                    return null;
            }
        }
    }
}
