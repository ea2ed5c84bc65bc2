/*
 * Generic subclass of the select-all enhancer that only forwards the nested manager; its protected
 * constructor means only derived classes, such as MyDateTimeMaskManager, create it.
 */
using DevExpress.Data.Mask;
using DevExpress.Data.Mask.Internal;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit
{
    public class MyMaskManagerSelectAllEnhancer<TNestedMaskManager> : MaskManagerSelectAllEnhancer<TNestedMaskManager>
        where TNestedMaskManager : MaskManager
    {
        protected MyMaskManagerSelectAllEnhancer(TNestedMaskManager nested) : base(nested)
        {
        }
    }
}
