/*
 * A Chromium browser control that passes UI-update requests to the form that contains it. Both
 * IUpdateUI calls look that form up again each time and skip it when it does not implement
 * IUpdateUI. PerformUpdateUI then also raises NeedUpdateUI for the control's own listeners.
 */
using System;
using CefSharp;
using CefSharp.WinForms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.Html.CefSharp
{
	public class NorvoFenCefSharpWebBrowserControl : ChromiumWebBrowser, IUpdateUI
	{
		#region Constructors

		public NorvoFenCefSharpWebBrowserControl(string address, IRequestContext requestContext = null):base(address, requestContext)
		{
		}

        #endregion //Constructors

        #region Properties

        private IUpdateUI Owner => FindForm() as IUpdateUI;

        #endregion // Properties

        #region Events

        public event EventHandler NeedUpdateUI;

		#endregion

        #region Private members

		void IUpdateUI.DoUpdateUI(UpdateUIInformation information)
		{
			IUpdateUI owner = Owner;
			owner?.DoUpdateUI(information);
		}

		void IUpdateUI.PerformUpdateUI(object userState)
		{
			IUpdateUI owner = Owner;
			owner?.PerformUpdateUI(userState);

			NeedUpdateUI?.Invoke(this, EventArgs.Empty);
		}

		#endregion // Private members
	}
}
