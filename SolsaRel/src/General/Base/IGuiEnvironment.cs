/*
 * Describes the services the host application gives the GUI: dialog icon, shell opening, exception
 * reporting and formatting, parameter expansion, build data, splash hiding, help and log writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolsaRel.General.Base
{
  public interface IGuiEnvironment
  {
    Icon GetIconForDialogs();

    void ShellExecute(string url);

    void NotifyAboutException(Exception x);

    string HighLevelExpandParameters(string text);

    Version ApplicationBuildVersion { get; }

    DateTime ApplicationBuildDate { get; }

    string ApplicationBuildFlavour { get; }

    void HideSplash();

    void ExecuteHelp(Form form, string additionalUnique);

    string GetFormattedMessagePlusHelpLink(Exception x, bool isAHrefCapable);

    void WriteTextToLogFile(string text);
  }
}
