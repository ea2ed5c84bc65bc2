/*
 * Keeps the WebProject passed to its constructor in a read-only field, and offers Push and Pop
 * methods that take no arguments and return nothing.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using System.Collections.Generic;
using NorvoFen.RuntimeBase;
using ZetaLongPaths;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Form
{
    internal sealed class WebProjectPusherPopper
    {
        private readonly WebProject _project;
        private readonly Dictionary<string, object> _dic = new Dictionary<string, object>();

        public WebProjectPusherPopper(WebProject project)
        {
            _project = project;
        }

        public void Push()
        {
        }

        public void Pop()
        {
        }
    }
}
