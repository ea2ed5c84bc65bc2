using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using ZetaLongPaths;

namespace NorvoFen.Main.Clipboard.Ipc
{
    /// <summary>
    /// Gives a paste the project the clipboard content came from: the loaded project, or (when it
    /// was copied in another instance of the program) that project opened for the time of the
    /// paste and closed again on dispose.
    /// </summary>
    public sealed class ProducerClipboardIpcController : IDisposable
    {
        private readonly WebProject _otherProject;

        public ProducerClipboardIpcController(ModelProducerClipboardBase model)
        {
            if (model.IsFromRecycler || IsSameProject(model) || string.IsNullOrEmpty(model.SourceProjectFolderPath))
            {
                WebProject = MainHost.Instance.Project;
            }
            else
            {
                _otherProject = new WebProject(MainHost.Instance.NewWebProjectContext(), ReadOnlyMode.IgnoreReadOnly);
                _otherProject.Load(new ZlpFileOrDirectoryInfo(model.SourceProjectFolderPath));
                WebProject = _otherProject;
            }
        }

        /// <summary>The project the elements on the clipboard belong to.</summary>
        public WebProject WebProject { get; }

        /// <summary>Whether the content came from the project loaded in this instance.</summary>
        public static bool IsSameProject(ModelProducerClipboardBase model)
        {
            var current = MainHost.Instance.Project?.BaseFolderPath?.FullName;
            return model != null && current != null && model.SourceProjectFolderPath != null &&
                   string.Equals(
                       current.TrimEnd('\\', '/'),
                       model.SourceProjectFolderPath.TrimEnd('\\', '/'),
                       StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Content cut in another project is copied: it cannot be moved across projects.</summary>
        public bool IsCopy(ModelProducerClipboardBase model)
        {
            return model.IsCopy || _otherProject != null;
        }

        public void Dispose()
        {
            _otherProject?.Close();
        }
    }
}
