/*
 * Hosts the base-price editors of a shop article: a check box, two value spin edits, two unit
 * combo boxes and their labels. Its explicit IGrundpreisControl members hand those editors, plus
 * the owner's price and currency, to GrundpreisControlHelper, which does the initialising,
 * recalculating and store check. Initialize(owner) must run before the helper reads Preis or
 * CurrencyCode.
 */
namespace NorvoFen.Main.Shop.Articles {

    using DevExpress.Utils;
    using System.Windows.Forms;
    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Shop.Grundpreis;

    public partial class ShopArticleGrundpreisControl : DevExpressXtraUserControlBase, IGrundpreisControl {

        #region Constructors

        public ShopArticleGrundpreisControl() {
            InitializeComponent();

            // In design mode only the designer layout is built, and the helper's wiring runs just
            // at runtime.
            if (!DesignModeHelper.IsDesignMode) {
                GrundpreisControlHelper.Initialize(this, this);
            }
        }

        #endregion

        #region Properties

        DevExpressXtraUserControlBase IGrundpreisControl.Owner { get; set; }

        /// <summary>
        /// Both this and CurrencyCode read through _owner, so they throw NullReferenceException if
        /// Initialize has not been called yet.
        /// </summary>
        decimal IGrundpreisControl.Preis { get => _owner.Preis; }
        string IGrundpreisControl.CurrencyCode { get => _owner.CurrencyCode; }
        MyCheckEdit IGrundpreisControl.GrundpreisCheckEdit { get => grundpreisCheckEdit; }
        MyLabelControl IGrundpreisControl.GrundpreisLabel { get => grundpreisLabel; }
        MySpinEdit IGrundpreisControl.GrundpreisMasseinheitValueControl { get => grundpreisMasseinheitValueControl; }
        MyLabelControl IGrundpreisControl.GrundpreisMasseinheitLabel { get => grundpreisMasseinheitLabel; }
        MyComboBoxEdit IGrundpreisControl.GrundpreisMasseinheitUnitControl { get => grundpreisMasseinheitUnitControl; }
        MySpinEdit IGrundpreisControl.GrundpreisBasiseinheitValueControl { get => grundpreisBasiseinheitValueControl; }
        MyLabelControl IGrundpreisControl.GrundpreisBasiseinheitLabel { get => grundpreisBasiseinheitLabel; }
        MyComboBoxEdit IGrundpreisControl.GrundpreisBasiseinheitUnitControl { get => grundpreisBasiseinheitUnitControl; }

        public NorvoFen.RuntimeBusinessLogic.Shop.Grundpreis.ShopCalculatedGrundpreis LatestCalculationResult { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// The whole recalculation is passed to the helper, which reaches the editors through the
        /// interface members above.
        /// </summary>
        public void NeedRecalculateValues() {
            GrundpreisControlHelper.RecalcEverything(this);
        }

        /// <summary>
        /// Returns early in design mode or while the host is exiting. Otherwise the base update
        /// runs only when UuiController accepts this information.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting) {
                return;
            }

            if (UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);
            }
        }

        private void mySimpleSvgPictureControl2_Click(object sender, System.EventArgs e) {
            MainHost.Instance.ExecuteOnlineCommand("ShopGrundpreisFuerArtikelHelp");
        }

        public bool CanStore => GrundpreisControlHelper.CanStore(this);

        /// <summary>
        /// Runs one UI update when the control loads, with no specific update information.
        /// </summary>
        private void ShopArticleGrundpreisControl_Load(object sender, System.EventArgs e) {
            PerformUpdateUI(null);
        }

        #endregion

        #region Fields

        /// <summary>
        /// This is the owning edit control and the source of Preis and CurrencyCode. Only
        /// Initialize sets it.
        /// </summary>
        private ShopArticleCoreEditControl _owner;

        #endregion

        public void Initialize(ShopArticleCoreEditControl owner) {
            _owner = owner;
        }
    }
}
