/*
 * The input of DoExecuteCommand: a BaseInformation holding an ordered list of command strings.
 */
using System.Collections.Generic;

namespace SyvaZa.Runtime.Main
{
    public class ExecuteCommandInformation : BaseInformation
    {
        private readonly List<string> _commands = new List<string>();

        public ExecuteCommandInformation()
        {
        }

        /// <summary>
        /// Returns the same list each time, never null, so callers add commands straight to it.
        /// </summary>
        public IList<string> Commands
        {
            get { return _commands; }
        }
    }
}
