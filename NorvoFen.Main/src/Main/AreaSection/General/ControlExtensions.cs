/*
 * Extension helpers for WinForms and DevExpress controls: a recursive walk that applies an action
 * to a control and every descendant, caret placement at the end of text editors, and one beacon
 * "heartbeat" locus effect. The effect is created on first use and registered once with the
 * provider of the main form, which must be a MainForm. After that it is shown by name through
 * ShowLocusEffect.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using BigMansStuff.LocusEffects;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;

namespace NorvoFen.Main.Main.AreaSection.General
{
  public static class ControlExtensions
  {
    #region IterateControls
    /// <summary>
    /// Walks in pre-order, so the parent gets the action before its children. For a form holding a
    /// panel that holds a button, the calls go form, panel, button. A null parent does nothing,
    /// while a null action throws on the first call.
    /// </summary>
    public static void IterateControls(this Control parentControl, [NotNull]Action<Control> action)
    {
      if (parentControl != null)
      {
        action(parentControl);
        foreach (Control childControl in parentControl.Controls)
        {
          childControl.IterateControls(action);
        }
      }
    }
    #endregion

    public static void PutCaretToEnd(this TextEdit control)
    {
      control.Select(control.Text.Length, 0);
    }
    /// <summary>
    /// The cast lets the combo box use the TextEdit Select overload. A zero-length selection
    /// starting at Text.Length puts the caret after the last character.
    /// </summary>
    public static void PutCaretToEnd(this ComboBoxEdit control)
    {
      ((TextEdit)control).Select(control.Text.Length, 0);
    }
  }

  internal static class LocusEffectsHelper
  {
    /// <summary>
    /// Both names resolve to the same effect, and reading either one creates and registers it if it
    /// does not exist yet.
    /// </summary>
    public static string TreeListLocusEffect => HeartBeatPreviewLocusEffect.Name;
    public static string AreaListLocusEffect => HeartBeatPreviewLocusEffect.Name;

    #region HeartBeatPreviewLocusEffect
    private static BaseLocusEffect _heartBeatPreviewLocusEffect;
    private static BaseLocusEffect HeartBeatPreviewLocusEffect
    {
      get
      {
        // The effect is built and added to the provider only on the first read. Later reads return
        // the same instance, so the effect is registered once.
        if (_heartBeatPreviewLocusEffect == null)
        {
          _heartBeatPreviewLocusEffect = new BeaconLocusEffect
          {
            Name = "HeartBeatPreviewLocusEffect",
            InitialSize = new System.Drawing.Size(150, 150),
            AnimationTime = 3500,
            LeadInTime = 0,
            LeadOutTime = 500,
            AnimationStartColor = System.Drawing.Color.Silver,
            AnimationEndColor = System.Drawing.Color.Gray,
            AnimationOuterColor = System.Drawing.Color.Silver,
            MovementAmplitude = 60,
            MovementCycles = 6,
            RingWidth = 8,
            OuterRingWidth = 4,
            BodyFadeOut = true,
            Style = BeaconEffectStyles.Heartbeat
          };
          ((MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm).LocusEffectsProvider.AddLocusEffect(_heartBeatPreviewLocusEffect);
        }
        return _heartBeatPreviewLocusEffect;
      }
    }
    #endregion

    /// <summary>
    /// The effect is given only by name, so it must already be registered. Reading
    /// TreeListLocusEffect or AreaListLocusEffect first makes sure it is.
    /// </summary>
    public static void ShowLocusEffect([NotNull] Form activatorForm, System.Drawing.Point locusScreenPoint, string effect)
    {
      ((MainForm)MainHost.Instance.ApplicationContext.MainForm).LocusEffectsProvider.ShowLocusEffect(activatorForm, locusScreenPoint, effect);
    }
  }
}
