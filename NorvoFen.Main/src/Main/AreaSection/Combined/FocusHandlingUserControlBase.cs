/*
 * Gives the skinned user control base a component container, created in the constructor and
 * released on dispose.
 */
using System.ComponentModel;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.Main.AreaSection.Combined {
  public class FocusHandlingUserControlBase : DevExpressXtraUserControlBase {
    private IContainer components;

    public FocusHandlingUserControlBase() {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
      // Skipped during finalization, when disposing is false.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      components = new Container();
    }
  }
}
