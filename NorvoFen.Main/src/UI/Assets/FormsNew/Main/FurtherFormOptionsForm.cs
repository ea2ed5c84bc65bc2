/*
 * Lets the user edit a web form asset's success and error pages, with link target and no-follow
 * options, and its mail script, and writes the values back only when OK is clicked. Initialize
 * must supply the asset before the form loads. Loading then builds the script list, copies the
 * asset into the controls and sets the OK button's state. Script URLs are shown under readable
 * names from a static cache, filled once per process with two built-in PHP entries plus whatever
 * the web service returns. Names are turned back into URLs on save. The full cached list replaces
 * the combo items the first time the drop-down opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Logging;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFenCommonInterfaces;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.Assets.FormsNew.Main
{
    public partial class FurtherFormOptionsForm : DevExpressXtraFormBase
    {
        #region Member Variables

        /// <summary>
        /// Set by Initialize. FillItemToControls and FillControlsToItem dereference it, so
        /// Initialize has to run before the form loads.
        /// </summary>
        private WebFormAsset _form;

        #region Script Lists

        /// <summary>
        ///     CacheForScriptListFromWS
        /// </summary>
        private static readonly List<FormMailerScriptUrlInformation> CacheForScriptListFromWS
            = new List<FormMailerScriptUrlInformation>();

        /// <summary>
        /// Per instance, so each dialog fills its own list once. Once set it stays true for the
        /// life of this dialog.
        /// </summary>
        private bool _hasScriptListFilledToControl;

        #endregion Script Lists

        #endregion Member Variables

        #region Constructor

        public FurtherFormOptionsForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Initialization

        /// <summary>
        /// Stores the asset by reference. Nothing is written to it until OK is clicked.
        /// </summary>
        public void Initialize( WebFormAsset form )
        {
            _form = form;
        }

        #endregion Initialization

        #region User Interface Updating

        public override void DoUpdateUI( UpdateUIInformation information )
        {
            if( DesignMode ) return;
            if( MainHost.Current.IsExiting ) return;

            if( !UuiController.ShouldProcess( information ) ) return;

            base.DoUpdateUI( information );

            // OK needs both URLs and a script text that is not blank. A script text of "  " trims
            // to length 0, so OK stays disabled.
            buttonOK.Enabled = !string.IsNullOrEmpty( successUrlControl.Url ) &&
                               !string.IsNullOrEmpty( errorUrlControl.Url ) &&
                               scriptComboBox.Text.Trim().Length > 0;
        }

        #endregion User Interface Updating

        #region Retrieval of Data

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Both link pickers accept pages and free URLs, optionally with a link target, but not
            // page items, file assets or link assets.
            successUrlControl.CanSelectPages =
                errorUrlControl.CanSelectPages =
                true;
            successUrlControl.CanSelectPageItems =
                errorUrlControl.CanSelectPageItems =
                false;
            successUrlControl.CanSelectFileAssets =
                errorUrlControl.CanSelectFileAssets =
                false;
            successUrlControl.CanSelectLinkAssets =
                errorUrlControl.CanSelectLinkAssets =
                false;
            successUrlControl.CanEnterGenericUrl =
                errorUrlControl.CanEnterGenericUrl =
                true;
            successUrlControl.CanEnterLinkTarget =
                errorUrlControl.CanEnterLinkTarget =
                true;

            // Scripts already used by forms in the project. The result may be null, and it is not
            // deduplicated against the three fixed entries added below.
            IEnumerable<string> unfilteredProbableEMailScripts =
                MainHost.Current.WebProject.AssetManager.GetDistinctEnteredFormEMailScripts();

            scriptComboBox.Properties.Items.Clear();
            // The first translation triggers the one-time cache load, which may call the web
            // service. Each URL then shows under its cached name if one matches, otherwise as the
            // raw URL.
            scriptComboBox.Properties.Items.Add( tryTranslateScriptUrlToUserReadableName( "../_media/../media/Scripting/ServerSideScripting/PHP/formmailer/SendEmail.php?sc" ) );
            scriptComboBox.Properties.Items.Add( tryTranslateScriptUrlToUserReadableName( "../_media/../media/Scripting/ServerSideScripting/PHP/formmailer/SendEmail.php" ) );
            scriptComboBox.Properties.Items.Add( tryTranslateScriptUrlToUserReadableName( "http://www.vendor.example/modules/11.0/Backend/SendEMails/UTF-8/Index.aspx" ) );

            if( unfilteredProbableEMailScripts != null )
            {
                foreach( string mailscript in unfilteredProbableEMailScripts )
                {
                    scriptComboBox.Properties.Items.Add( tryTranslateScriptUrlToUserReadableName( mailscript ) );
                }
            }
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            successUrlControl.Url = _form.SuccessPageUrl;
            successUrlControl.Target = _form.SuccessPageUrlTarget;
            successUrlControl.NoFollow = _form.SuccessPageUrlNoFollow;

            errorUrlControl.Url = _form.ErrorPageUrl;
            errorUrlControl.Target = _form.ErrorPageUrlTarget;
            errorUrlControl.NoFollow = _form.ErrorPageUrlNoFollow;

            // An action URL equal to a cached URL in any letter case shows that entry's Text. An
            // unknown or custom URL shows unchanged.
            scriptComboBox.Text = tryTranslateScriptUrlToUserReadableName( _form.ActionUrl );
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            _form.SuccessPageUrl = successUrlControl.Url;
            _form.SuccessPageUrlTarget = successUrlControl.Target;
            _form.SuccessPageUrlNoFollow = successUrlControl.NoFollow;

            _form.ErrorPageUrl = errorUrlControl.Url;
            _form.ErrorPageUrlTarget = errorUrlControl.Target;
            _form.ErrorPageUrlNoFollow = errorUrlControl.NoFollow;

            // Reverses the display mapping. A typed text that matches no cached name is stored
            // as-is, so free-form URLs survive the round trip.
            _form.ActionUrl = tryTranslateUserReadableNameToScriptUrl( scriptComboBox.Text );
        }

        /// <summary>
        /// Returns null or empty input unchanged without touching the cache, so an unset action URL
        /// never triggers the web service.
        /// </summary>
        private static string tryTranslateScriptUrlToUserReadableName( string url )
        {
            if( string.IsNullOrEmpty( url ) )
            {
                return url;
            }

            checkReadScriptListFromWebService();

            // Linear scan in cache order. The first case-insensitive match wins, so for duplicate
            // URLs the earlier entry's name is used, and the PHP entries come first.
            foreach( FormMailerScriptUrlInformation urlInformation in CacheForScriptListFromWS )
            {
                if( string.Compare( url, urlInformation.Url, StringComparison.OrdinalIgnoreCase ) == 0 )
                {
                    return urlInformation.Text;
                }
            }

            return url;
        }

        private static string tryTranslateUserReadableNameToScriptUrl( string userReadableName )
        {
            if( string.IsNullOrEmpty( userReadableName ) )
            {
                return userReadableName;
            }

            checkReadScriptListFromWebService();

            foreach( FormMailerScriptUrlInformation urlInformation in CacheForScriptListFromWS )
            {
                if( string.Compare( userReadableName, urlInformation.Text, StringComparison.OrdinalIgnoreCase ) == 0 )
                {
                    return urlInformation.Url;
                }
            }

            return userReadableName;
        }

        /// <summary>
        /// Runs before the drop-down opens, so the cached names replace the items only when the
        /// user first opens the list.
        /// </summary>
        private void scriptComboBox_QueryPopUp( object sender, CancelEventArgs e )
        {
            /// No.     : SBI-2140
            /// Reason  : Never fill list twice

            checkFillScriptListFromWebService();
        }

        private void checkFillScriptListFromWebService()
        {
            if( !_hasScriptListFilledToControl )
            {
                _hasScriptListFilledToControl = true;

                checkReadScriptListFromWebService();

                // Clearing drops the items added by InitiallyFillLists, including project scripts
                // that are not in the cache, and leaves only cached names.
                scriptComboBox.Properties.Items.Clear();

                int currentIndex = 0;
                foreach( var urlInformation in CacheForScriptListFromWS )
                {
                    // Inserting at a running index keeps cache order and skips repeated names.
                    // With cache texts A, B, A, the items become A, B.
                    if( !scriptComboBox.Properties.Items.Contains( urlInformation.Text ) )
                    {
                        scriptComboBox.Properties.Items.Insert( currentIndex, urlInformation.Text );
                        currentIndex++;
                    }
                }

                _hasScriptListFilledToControl = true;
            }
        }

        private static void checkReadScriptListFromWebService()
        {
            // Once anything is cached this returns at once. Because the PHP entries are added
            // before the service call, the cache is non-empty even when the call fails, so the
            // service is asked at most once per process.
            if( CacheForScriptListFromWS.Count > 0 )
            {
                return;
            }

            // The two PHP entries are added first so they lead the list and win earlier in every
            // lookup.
            try
            {
                /// No.     : SBI-2238
                /// Reason  : Also insert this URL at the top

                addPhpScriptUrls();

                // Names are requested in the current UI language. A null or empty result adds
                // nothing beyond the PHP entries.
                FormMailerScriptUrlInformation[] urlInformations
                    = WebServiceManager.Current.MiscHelperWS.GetAllFormMailerScriptUrlInformations(
                        MainHost.Current.UsedUILanguage2 );
                if( ( urlInformations != null ) && ( urlInformations.Length > 0 ) )
                {
                    CacheForScriptListFromWS.AddRange( urlInformations );
                }
            }
            catch( System.Net.WebException webex )
            {
                // Only WebException is caught. Any other exception from the service call reaches
                // the caller.
                LogCentral.Current.LogWarn( "Silently caught web exception while filling the form mailer script list.",
                                            webex );
            }
        }

        private static void addPhpScriptUrls()
        {
            // The two local PHP entries carry localized names from resources, and their URLs match
            // the first two fixed combo items.
            CacheForScriptListFromWS.Add( new FormMailerScriptUrlInformation()
                                          {
                                              Text = Resources.FormEditForm_addPhpScriptUrls_Via_PHP_with_security_check,
                                              Url = "../_media/../media/Scripting/ServerSideScripting/PHP/formmailer/SendEmail.php?sc",
                                          } );
            CacheForScriptListFromWS.Add( new FormMailerScriptUrlInformation()
                                          {
                                              Text = Resources.FormEditForm_addPhpScriptUrls_Via_PHP,
                                              Url = "../_media/../media/Scripting/ServerSideScripting/PHP/formmailer/SendEmail.php",
                                          } );
        }

        #endregion Retrieval of Data

        #region Event Handlers

        private void FurtherFormOptionsForm_Load( object sender, EventArgs e )
        {
            if( DesignMode )
            {
                return;
            }

            // Lists are filled before the values so the combo already holds its items when its
            // text is set. PerformUpdateUI then gives DoUpdateUI the chance to set the OK button's
            // initial state.
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();

            PerformUpdateUI( null );
        }

        private void FurtherFormOptionsForm_FormClosing( object sender, FormClosingEventArgs e )
        {
        }

        private void buttonOK_Click( object sender, EventArgs e )
        {
            // Only OK writes back. Cancel has DialogResult Cancel and no handler, so the asset is
            // left unchanged.
            FillControlsToItem();
        }

        private void scriptComboBox_EditValueChanged( object sender, EventArgs e )
        {
            // Any edit to the script or to either URL re-runs the OK-enabled check.
            PerformUpdateUI( null );
        }

        private void scriptComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            PerformUpdateUI( null );
        }

        private void successUrlControl_ValueChanged( object sender, EventArgs e )
        {
            PerformUpdateUI( null );
        }

        private void errorUrlControl_ValueChanged( object sender, EventArgs e )
        {
            PerformUpdateUI( null );
        }

        #endregion Event Handlers
    }
}
