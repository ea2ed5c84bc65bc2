using System;

namespace NorvoFen.TaskBarBuddy.AppHost
{
    /// <summary>
    /// Thrown to end the tray companion (its terminate file was found, or it was asked to quit);
    /// the host's exception handling ends the program when it sees it.
    /// </summary>
    public sealed class TerminateAppException : Exception
    {
        public TerminateAppException()
            : base("The application is asked to terminate.")
        {
        }
    }
}
