namespace NorvoFen.Main.Code.CommandRouting.Core
{
    /// <summary>
    /// UI Command
    /// </summary>
    public class UICommand
    {
        public UICommand()
        {
        }

        public UICommand(string name)
        {
            Name = name;
        }

        public UICommand(object state)
        {
            State = state;
        }

        public UICommand(string name, object state)
        {
            Name = name;
            State = state;
        }

        /// <summary>
        /// Name of command
        /// </summary>
        /// <value>Name of the command</value>
        public string Name { get; set; }

        /// <summary>
        /// State passed along with the command.
        /// </summary>
        /// <value>State of the command</value>
        public object State { get; set; }
    }
}
