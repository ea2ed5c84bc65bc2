/*
 * Gives the build/publish wizard pages the dialog's Start and Close buttons plus its build and
 * publish parameter objects.
 */
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;

namespace NorvoFen.Main.BuildPublish.Common
{
    public interface IWizardUserControlOwner
    {
    	SimpleButton StartButton { get; }

		SimpleButton CloseButton { get; }

        BuildParameterInfo BuildParameters { get; }

        PublishParameterInfo PublishParameters { get; }
    }
}
