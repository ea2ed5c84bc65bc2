namespace SolsaRel.Skinning.CustomWizardHandMade
{
    #region Using Directives

    using DevExpress.XtraTab;

    #endregion

    /// <summary>
    /// For our custom wizard tab page collection control.
    /// </summary>
    public class MyWizardTabPageCollection : XtraTabPageCollection
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the MyWizardTabPageCollection class.
        /// </summary>
        /// <param name="tabControl">The wizard tab control</param>
        public MyWizardTabPageCollection(XtraTabControl tabControl)
            : base(tabControl)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Here we create a custom wizard page.
        /// </summary>
        /// <returns>A custom page</returns>
        protected override XtraTabPage CreatePage()
        {
            return new MyWizardTabPage();
        }

        #endregion
    }
}
