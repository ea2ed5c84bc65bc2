/*
 * Supplies the exchange implementations for a colour selector, a simple CSS background image
 * selector, a flexbox alignment control, a multiple page selection and left/right padding. Each
 * casts the given control to the concrete type it expects. Depending on the direction, it then
 * copies the control's state into the host's ElementValues or loads the control from them. The
 * user-control based classes call Initialize first while the context says controls are not yet
 * initialised, and pass the field name so the control handles its own entries. The four classes
 * deriving directly from DataExchangeImplBase answer every live read with false.
 */
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using ZetaColorTools;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FlexboxAlign;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding2Lr;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeBase.App;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls
{

    /// <summary>
    /// Adds an automatic, transparent colour mode on top of the generic single-value exchange.
    /// </summary>
    public class DataExchangeImplColorSelect : DataExchangeImplGenericGetSetValue
    {
        public DataExchangeImplColorSelect(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection,
            Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
            AdditionalExchangeOptions options)
        {
            // The cast expects a colour-select definition; any other definition type throws
            // InvalidCastException.
            var fd = (WebStyleFieldDefinitionColorSelect)FieldDefinition;
            if (fd.ShowAutomaticButton)
            {
                // Saving stores a transparent or empty colour as null, so the entry holds no
                // colour string.
                if (exchangeDirection == DataExchangeDirection.FromControlToItem)
                {
                    var ctrlValue = ((IGetSetValue)control).ControlValue as string;
                    if (ColorConvertingHelper.Instance.IsTransparentOrEmptyColor(ctrlValue))
                        ctrlValue = null;
                    exchangeContext.Host.ElementValues[FieldDefinition.Name] = ctrlValue;

                }
                else
                {
                    // Loading mirrors the save step: a stored value that is null, empty or not a
                    // string shows as "transparent". Round trip: a stored null becomes
                    // "transparent", which is saved back as null.
                    var old = exchangeContext.Host.ElementValues[FieldDefinition.Name] as string;
                    ((IGetSetValue)control).ControlValue =
                        (string.IsNullOrEmpty(old)
                        ? "transparent"
                        : old);
                }
                // This branch returns without calling the base class, so none of the base
                // behaviour runs for this field while the automatic button is shown.
                return new ExchangeResult();
            }
            // Without the automatic button the field behaves exactly like any generic get/set
            // field.
            return base.ExchangeControlsData(exchangeDirection, control, onlyArticleStyle, exchangeContext,
                wantValidate, liveOtherValues, options);
        }
    }

    /// <summary>
    /// Delegates storage to the user control, which reads and writes its own entries under the
    /// field name.
    /// </summary>
    public class DataExchangeImplCssBackgroundImageSelectSimple : DataExchangeImplBase
    {
        public DataExchangeImplCssBackgroundImageSelectSimple(

RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection,
            Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
            AdditionalExchangeOptions options)
        {
            var result = new ExchangeResult();
            var userControl = (CssBackgroundImageSelectSimpleUserControl)control;
            // Initialize runs before either direction, so the control is prepared whether it is
            // being loaded or read. It repeats on every exchange for as long as
            // ControlsInitialized stays false.
            if (!exchangeContext.ControlsInitialized)
            {
                userControl.Initialize();
            }
            if (exchangeDirection == DataExchangeDirection.FromControlToItem)
            {
                userControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
            }
            else
            {
                // Loading also passes the host's article style, whether the item is new and the
                // live values of other fields. It adds a final null argument that the other user
                // controls here do not take.
                userControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.ArticleStyle, exchangeContext.Host.IsNew, liveOtherValues, null);
            }
            return result;
        }

        /// <summary>
        /// Always reports no match, so a live read through DataLiveReadController never returns
        /// this field's value and moves on to later fields.
        /// </summary>
        public override bool ReadControlData(string key, out string value, Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            AdditionalExchangeOptions options)
        {
            value = null;
            return false;
        }
    }

    /// <summary>
    /// Same pattern as the simple background image selector, applied to a flexbox alignment user
    /// control.
    /// </summary>
    public class DataExchangeImplFlexboxAlign : DataExchangeImplBase
    {
        public DataExchangeImplFlexboxAlign(

RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection,
            Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
            AdditionalExchangeOptions options)
        {
            var result = new ExchangeResult();
            var userControl = (FlexboxAlignUserControl)control;
            if (!exchangeContext.ControlsInitialized)
            {
                userControl.Initialize();
            }
            if (exchangeDirection == DataExchangeDirection.FromControlToItem)
            {
                userControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
            }
            else
            {
                userControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.ArticleStyle, exchangeContext.Host.IsNew, liveOtherValues);
            }
            return result;
        }

        public override bool ReadControlData(string key, out string value, Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            AdditionalExchangeOptions options)
        {
            value = null;
            return false;
        }
    }

    /// <summary>
    /// Exchanges a set of values at once through IGetSetValueArray. The control reads and writes
    /// the host's whole ElementValues dictionary rather than one entry keyed by the field name.
    /// </summary>
    public class DataExchangeImplMultiplePageSelection : DataExchangeImplBase
    {
        public DataExchangeImplMultiplePageSelection(

RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection,
            Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
            AdditionalExchangeOptions options)
        {
            var result = new ExchangeResult();
            // Unlike the user-control based classes there is no Initialize step. A control that
            // does not implement IGetSetValueArray makes the cast throw.
            var gs = (IGetSetValueArray)control;
            if (exchangeDirection == DataExchangeDirection.FromControlToItem)
            {
                gs.GetValues(exchangeContext.Host.ElementValues);
                // Validation runs only when saving and only if requested. It checks the dictionary
                // after the control has written into it, so a ValidationException leaves those
                // written values in place.
                if (wantValidate)
                {
                    DataExchangeController.CheckValidateValues(exchangeContext.Host.ElementValues,
                        exchangeContext.Host.HeadlineText, FieldDefinition);
                }
            }
            else
            {
                gs.SetValues(exchangeContext.Host.ElementValues);
            }
            return result;
        }

        /// <summary>
        /// As with the user-control based fields, a live read never yields a value here.
        /// </summary>
        public override bool ReadControlData(string key, out string value, Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            AdditionalExchangeOptions options)
        {
            value = null;
            return false;
        }
    }

    /// <summary>
    /// Left/right padding, handled exactly like the flexbox alignment control.
    /// </summary>
    public class DataExchangeImplPadding2Lr : DataExchangeImplBase
    {
        public DataExchangeImplPadding2Lr(

RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override ExchangeResult ExchangeControlsData(DataExchangeDirection exchangeDirection,
            Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues,
            AdditionalExchangeOptions options)
        {
            var result = new ExchangeResult();
            var userControl = (Padding2LrUserControl)control;
            if (!exchangeContext.ControlsInitialized)
            {
                userControl.Initialize();
            }
            if (exchangeDirection == DataExchangeDirection.FromControlToItem)
            {
                userControl.GetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name);
            }
            else
            {
                userControl.SetInformation(exchangeContext.Host.ElementValues, FieldDefinition.Name, exchangeContext.Host.ArticleStyle, exchangeContext.Host.IsNew, liveOtherValues);
            }
            return result;
        }

        public override bool ReadControlData(string key, out string value, Control control,
            bool onlyArticleStyle,
            ExchangeContext exchangeContext,
            bool wantValidate,
            AdditionalExchangeOptions options)
        {
            value = null;
            return false;
        }
    }
}
