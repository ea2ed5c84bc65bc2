/*
 * Runs either a macro script or a macro plug-in, handing this object as the job to a modal
 * ProcessingForm. Each entry method sets one of the two fields and clears the other, and Process
 * depends on that. A non-null script runs through a new MacroInterpreter for the current web
 * project. Otherwise the stored plug-in runs, with the log target attached only for that call.
 */
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Code.Sys;
using NorvoFen.RuntimeBusinessLogic.Code.Macros;
using NorvoFen.Main.UI.Helper;
using NorvoFen.Main.UI.Helper.Progress;
using Zeta.EnterpriseLibrary.Common.IO;

namespace NorvoFen.Main.Code.Web
{
  public class MacroRunner: IJob, IProcessor
  {
    private MacroScript _macro;
    private IMacroPlugIn _interpreter;

    public void RunMacroScript ( MacroScript macro )
    {
      _macro = macro;
      _interpreter = null;

      using ( ProcessingForm frm = new ProcessingForm() )
      {
        frm.Job = this;
        frm.ShowDialog ( Form.ActiveForm );
      }
    }

    #region IProcessor Members

    public void Process ( IProgressLogTarget log )
    {
      if ( _macro != null )
      {
        MacroInterpreter interpreter = new MacroInterpreter ( Host.Current.WebProject,
          Host.Current.WebProject.MacroManager );
        interpreter.LogTarget = log;
        interpreter.RunMacroScript ( _macro );
      }
      else
      {
        _interpreter.LogTarget = log;
        try
        {
          _interpreter.OnProcess();
        }
        finally
        {
          // Cleared in finally so the plug-in keeps no log target after the run, even when
          // OnProcess throws.
          _interpreter.LogTarget = null;
        }
      }
    }

    #endregion

    public void DoProcess ( IMacroPlugIn interpreter )
    {
      _macro = null;
      _interpreter = interpreter;

      using ( ProcessingForm frm = new ProcessingForm() )
      {
        frm.Job = this;
        frm.ShowDialogInvisible ( System.Windows.Forms.Form.ActiveForm );
      }
    }
  }
}
