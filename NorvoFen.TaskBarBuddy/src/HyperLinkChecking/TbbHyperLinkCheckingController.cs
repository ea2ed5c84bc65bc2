/*
 * Supplies the link checker with its environment for one scan. Its cancel check also stops the
 * scan when another party holds the project lock. Web access runs proxy-protected through the
 * current WebServiceManager proxy, and the progress hooks only test for cancellation. The scan
 * manager creates one controller per project and passes in its shared Cancelable; the project
 * folder field feeds the lock check whenever it is set.
 */
using System;
using System.Windows.Forms;
using JetBrains.Annotations;
using EltaTor.Common.IO;
using EltaTor.Logging;

using ZetaLongPaths;

using NorvoFen.TaskBarBuddy.AppHost;
using NorvoFen.TaskBarBuddy.Main;
using NorvoFen.TaskBarBuddy.WebAccess;
using NorvoFen.Upgrading.ClientLibrary.Converter.Core;
using NorvoFen.Upgrading.ClientLibrary.Converter.Information;

using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.TaskBarBuddy.HyperLinkChecking
{
    public sealed partial class TbbHyperLinkCheckingController : ILinkCheckerEnvironment
    {
        #region members

        /// <summary>
        /// Null is allowed by the checks in the Cancelable getter.
        /// </summary>
        private readonly Cancelable _cancelable;
        /// <summary>
        /// While null, the Cancelable skips the project lock test.
        /// </summary>
        private ZlpDirectoryInfo _projectBaseFolderPath;

        #endregion members

        #region properties

#pragma warning disable 169, 414
        /// <summary>
        /// Reads MainForm.Instance on each access, which is null before the main form loads and
        /// after it closes.
        /// </summary>
        private static Form form { get { return MainForm.Instance; } }
#pragma warning restore 169, 414

        #endregion properties

        #region construction
        public TbbHyperLinkCheckingController(Cancelable cancelable)
        {
            _cancelable = cancelable;
        }

        #endregion construction

        #region private methods
        #region code validation

        /// <summary>
        /// True when the upgrader reports any of three needs: a conversion, the legacy converter,
        /// or a major version jump.
        /// </summary>
        private bool mustBeUpgraded(
            [NotNull] WebProject project)
        {
            var input = new NeedConvertInputParameter()
            {
                MainVersion = ProducerAssemblyInformation.EntryAssemblyVersion,
                // as the main program asks: no project writes a "ProducerVersion" setting
                ProjectBaseFolderPath = project.BaseFolderPath.FullName,
                ProjectDynamicSettings =
                    project.SettingsDynamic.GetAll().ToStringStringDictionary()
            };
            var result = WebProjectUpgrader.CheckNeedConvert(input);
            return result.NeedConvert || result.NeedLegacyConverter || result.IsMajorVersionUpgrade;
        }
        #endregion code validation
        #endregion private methods

        #region ILinkCheckerEnvironment implementation
        /// <summary>
        /// Built fresh on each read. If the outer token is already canceled, the result cancels
        /// unconditionally; otherwise it re-evaluates on every poll, first the outer token, then
        /// the project lock.
        /// </summary>
        Cancelable ILinkCheckerEnvironment.Cancelable
        {
            get
            {
                if (_cancelable != null
                    && isCanceled(_cancelable))
                {
                    return new Cancelable(c => CancelMode.Cancel);
                }

                return new Cancelable(c =>
                {
                    if (_cancelable != null && isCanceled(_cancelable))
                    {
                        return CancelMode.Cancel;
                    }

                    if (_projectBaseFolderPath != null)
                    {
                        // A new lock manager is created on every poll; a lock held by another
                        // party cancels the scan.
                        if (new ProjectLockManager(null, _projectBaseFolderPath).IsLockedByOther())
                        {
                            return CancelMode.Cancel;
                        }
                    }

                    return CancelMode.NotCancel;
                });
            }
        }

        void ILinkCheckerEnvironment.DoProxyProtect(Action<System.Net.IWebProxy> methodToProtect)
        {
            ProxyProtect2.DoProxyProtect(form, () =>
            {
                // A null delegate leaves nothing to run inside the protection wrapper.
                methodToProtect?.Invoke(WebServiceManager.Current.WebProxy);
            });
        }

        void ILinkCheckerEnvironment.ReportProgress(ProgressInfo progressInfo)
        {
            // The progress details are unused; the call only gives cancellation a chance to throw.
            CancelHelper.CheckThrowCancel(_cancelable);
        }

        void ILinkCheckerEnvironment.ReportProgressSimple(string text)
        {
            CancelHelper.CheckThrowCancel(_cancelable);

            LogCentral.Current.Info("Link checker progress: " + text);
        }
        #endregion ILinkCheckerEnvironment implementation
    }
}
