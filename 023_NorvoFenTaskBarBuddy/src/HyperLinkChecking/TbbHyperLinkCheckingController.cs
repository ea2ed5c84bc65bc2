/*
 * Gives the link checker its environment: a cancellation callback, progress reporting and
 * proxy-protected web access, all tied to the Cancelable passed to the constructor. MustBeUpgraded
 * asks the upgrading client library whether a project needs converting, judged from the running
 * version and the project's folder. Both progress calls throw once the outer Cancelable asks to
 * cancel, so a running check stops at its next report.
 */
using EltaTor.Logging;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.TaskBarBuddy.Base;
using NorvoFen.TaskBarBuddy.WebAccess;
using NorvoFen.RuntimeBase.App;
using NorvoFen.TaskBarBuddy.Main;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.CommonInterfaces;
using System;
using ZetaLongPaths;
using EltaTor.Common;
using EltaTor.Common.IO;

namespace NorvoFen.TaskBarBuddy.HyperLinkChecking
{
    public sealed class TbbHyperLinkCheckingController : ILinkCheckerEnvironment
    {
        private static System.Windows.Forms.Form form => MainForm.Instance;
        private readonly Cancelable _cancelable;
        private ZlpDirectoryInfo _projectBaseFolderPath;

        public TbbHyperLinkCheckingController(Cancelable cancelable)
        {
            _cancelable = cancelable;
        }

        internal static bool MustBeUpgraded(WebProject project)
        {
            var inputInfo = new NorvoFen.Upgrading.ClientLibrary.Converter.Information.NeedConvertInputParameter() {
                MainVersion = ProducerAssemblyInformation.EntryAssemblyVersion,
                ProjectBaseFolderPath = project.BaseFolderPath.FullName,
                GetOnlineCommandUrl = RuntimeAppBaseHost.GetOnlineCommandUrl
            };
            var checkResult = NorvoFen.Upgrading.ClientLibrary.Converter.Core.WebProjectUpgrader.CheckNeedConvert(inputInfo);
            // Any one of the three flags is enough to count the project as needing an upgrade.
            return checkResult.NeedConvert || checkResult.NeedLegacyConverter || checkResult.IsMajorVersionUpgrade;
        }

        Cancelable ILinkCheckerEnvironment.Cancelable {
            get {
                // The outer token is probed once, with null, when the property is read. If it
                // already cancels, the checker gets a delegate that always cancels and stops at
                // its first probe.
                if (_cancelable != null && _cancelable(null) == CancelMode.Cancel) {
                    return c => CancelMode.Cancel;
                }
                return c => {
                    if (_cancelable != null && _cancelable(c) == CancelMode.Cancel) {
                        return CancelMode.Cancel;
                    }
                    // While no project base folder is known, only the outer token decides. With a
                    // folder, every probe also cancels when no public HTTP connection is available
                    // or when the project lock is held by another party. Both checks run again on
                    // each call.
                    if (_projectBaseFolderPath == null) {
                        return CancelMode.Continue;
                    }
                    if (!InternetConnectionChecker.IsAnyPublicHttpAvailable(false, false))
                        return CancelMode.Cancel;

                    var projectLockManager = new ProjectLockManager(null, _projectBaseFolderPath);
                    return projectLockManager.IsLockedByOther() ? CancelMode.Cancel : CancelMode.Continue;
                };
            }
        }

        void ILinkCheckerEnvironment.ReportProgress(ProgressInfo progressInfo)
        {
            CancelHelper.CheckThrowCancel(_cancelable);
        }

        void ILinkCheckerEnvironment.ReportProgressSimple(string text)
        {
            CancelHelper.CheckThrowCancel(_cancelable);
            LogCentral.Current.Info("Link checker progress: " + text);
        }

        void ILinkCheckerEnvironment.DoProxyProtect(Action<System.Net.IWebProxy> methodToProtect)
        {
            // Runs the callback under the proxy protection bound to the main form and passes it
            // the shared web service proxy. A null callback does nothing.
            NorvoFen.TaskBarBuddy.WebAccess.ProxyProtect2.DoProxyProtect(form, delegate {
                methodToProtect?.Invoke(WebServiceManager.Current.WebProxy);
            });
        }
    }
}
