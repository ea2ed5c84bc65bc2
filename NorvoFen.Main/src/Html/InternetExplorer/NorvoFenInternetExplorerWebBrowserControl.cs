/*
 * Browser control for the HTML views. It passes UI-update requests on to its form when that form
 * implements IUpdateUI, and it reports browser exceptions to the host after the base handling.
 */
using System;
using System.Windows;
using EltaTor.Logging;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.Html.InternetExplorer
{
    public class NorvoFenInternetExplorerWebBrowserControl : ExtendedWebBrowserControl, IUpdateUI
    {
        protected override void CheckQueryAllowFocusChange(ref bool allow)
        {
            // The base check receives false as its starting value.
            allow = false;
            base.CheckQueryAllowFocusChange(ref allow);
        }

        /// <summary>
        /// This is looked up on every call, so it follows the current form; it is null when there
        /// is no form or the form lacks IUpdateUI.
        /// </summary>
        private IUpdateUI Owner
        {
            get { return FindForm() as IUpdateUI; }
        }

        #region Implementation of IUpdateUI

        void IUpdateUI.DoUpdateUI(UpdateUIInformation information)
        {
            var owner = Owner;
            if (owner != null)
                owner.DoUpdateUI(information);
        }

        void IUpdateUI.PerformUpdateUI(object userState)
        {
            var owner = Owner;
            if (owner != null)
                owner.PerformUpdateUI(userState);
        }

        #endregion

        protected override void OnExceptionOccurred(ExceptionOccurredEventArgs args)
        {
            base.OnExceptionOccurred(args);
            MainHost.Instance.NotifyAboutException(args.Exception);
        }
    }
}
