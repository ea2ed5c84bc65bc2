/*
 * Shows a bitmap effect over a screen rectangle through the owner's effect window and keeps it
 * tied to an activator form. ShowEffect creates fresh runtime data holding a clone of Bitmap, or
 * of a shared 1x1 bitmap, and hands itself to the effect window. It then records the form's bounds
 * and subscribes to the form's events. StopEffect disposes the clone, unsubscribes and detaches
 * from the window. While the effect runs, moving the form shifts both the screen rectangle and the
 * effect window by the same offset, and activation and visibility changes show or hide the window.
 * Owner must be set before ShowEffect, because ShowEffect dereferences it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SolsaRel.General.ExtendedWindows;

namespace SolsaRel.General.LightBox
{
  public sealed class BitmapLocusEffect
  {

    #region RunTimeData class

    /// <summary>
    /// Holds the state of one run; ShowEffect replaces it each time, so a new run never sees values
    /// left from an old one.
    /// </summary>
    class EffectRuntimeData
    {
      // Referenzen, Objekte, Variablen zur Laufzeit
      public Form ActivatorForm;
      public Rectangle LocusScreenBounds;
      public Rectangle LastActivatorFormBounds;
      public Bitmap EffectBitmap;
    }

    #endregion

    #region fields

    /// <summary>
    /// Shared by all instances and created once on first use, so a missing Bitmap still yields a
    /// valid image to clone.
    /// </summary>
    private static Bitmap _mDefaultBitmap;
    private LocusEffectsProvider _mOwner;

    #endregion

    #region props

    public Bitmap Bitmap { get; set; }

    /// <summary>
    /// Readable only after ShowEffect has created the runtime data; after StopEffect it returns
    /// null.
    /// </summary>
    public Bitmap EffectBitmap
    {
      get
      {
        return RunTimeData.EffectBitmap;
      }
    }

    private EffectRuntimeData RunTimeData { get; set; }

    internal Rectangle LocusScreenBounds
    {
      get
      {
        return RunTimeData.LocusScreenBounds;
      }
    }

    internal LocusEffectsProvider Owner
    {
      set
      {
        _mOwner = value;
      }
    }

    public string Name { get; set; }

    #endregion

    #region effect showing

    private void setInitialRunTimeData()
    {
      if (_mDefaultBitmap == null)
        _mDefaultBitmap = new Bitmap(1, 1);

      // Each run works on its own clone, which StopEffect disposes without touching Bitmap or the
      // shared default.
      if (Bitmap == null)
        RunTimeData.EffectBitmap = _mDefaultBitmap.Clone() as Bitmap;
      else
        RunTimeData.EffectBitmap = Bitmap.Clone() as Bitmap;
    }

    public void ShowEffect(Form activatorForm, Rectangle locusScreenBounds)
    {
      // The runtime data must exist before setInitialRunTimeData, which writes into it.
      RunTimeData = new EffectRuntimeData();
      setInitialRunTimeData();
      RunTimeData.ActivatorForm = activatorForm;
      RunTimeData.LocusScreenBounds = locusScreenBounds;

      // Effekt-Fenster der MainForm zuordnen.
      _mOwner.EffectWindow.SetEffect(this);

      // Screen-Bereich des Effekts relativ zum Aktivator-Fenster bestimmen.
      // Aktivator-Fenster bzw. deren Bounds aufbewahren.
      RunTimeData.LastActivatorFormBounds = RunTimeData.ActivatorForm.Bounds;

      // Events des ActivatorForm abonnieren.
      subscribeActivatorFormEvents();

      // The current foreground window is captured before the effect window is shown, so it can be
      // brought back to the front afterwards.
      IntPtr currentFocusHandle = Win32NativeMethods.GetForegroundWindow();

      //Jetzt das Fenster des Effekts anzeigen.
      _mOwner.EffectWindow.ShowOutOfScreen();
      _mOwner.EffectWindow.ApplyGraphics();
      //Der gefakte Aufruf muss nocmal gemacht werden. Wird das Fenster des Effekts als letztes Fenster des Programms angezeigt, dann
      //verschwindet das MainForm.

      Win32NativeMethods.SetForegroundWindow(currentFocusHandle);
      //Der Focus muss beim ActivatorForm bleiben sonst behalten einige Buttons im MainForm die Farbe der Hintergrundtransparenz, 
      //was nicht so schön aussieht.

      _mOwner.EffectWindow.ApplyGraphics();
      _mOwner.EffectWindow.ApplyGraphics();
    }

    public void StopEffect()
    {
      // StopEffect does nothing before the first ShowEffect. A second call skips the dispose
      // because EffectBitmap is already null.
      if (RunTimeData != null)
      {
        lock (this)
        {
          if (_mOwner.EffectWindow != null)
            _mOwner.EffectWindow.Hide();
        }

        if (RunTimeData.EffectBitmap != null)
        {
          RunTimeData.EffectBitmap.Dispose();
          RunTimeData.EffectBitmap = null;
        }

        // Events des ActivatorForm nicht mehr abonnieren.
        unsubscribeActivatorFormEvents();

        // Aus dem Effekt-Fenster den Effekt entfernen.
        if (_mOwner.EffectWindow != null)
        {
          _mOwner.EffectWindow.SetEffect(null);
          _mOwner.EffectWindow.Hide();
        }
      }
    }

    private void subscribeActivatorFormEvents()
    {
      RunTimeData.ActivatorForm.Closed += new EventHandler(ActivatorFormClosed);
      RunTimeData.ActivatorForm.VisibleChanged += new EventHandler(ActivatorFormVisibleChanged);
      RunTimeData.ActivatorForm.Deactivate += new EventHandler(ActivatorFormDeactivate);
      RunTimeData.ActivatorForm.Activated += new EventHandler(ActivatorFormActivate);
      RunTimeData.ActivatorForm.LocationChanged += activatorFormLocationChanged;
    }

    private void unsubscribeActivatorFormEvents()
    {
      // A new EventHandler for the same target and method compares equal to the one that was
      // added, so these lines remove the subscriptions; removing a handler that is not subscribed
      // has no effect.
      RunTimeData.ActivatorForm.Closed -= new EventHandler(ActivatorFormClosed);
      RunTimeData.ActivatorForm.VisibleChanged -= new EventHandler(ActivatorFormVisibleChanged);
      RunTimeData.ActivatorForm.Deactivate -= new EventHandler(ActivatorFormDeactivate);
      RunTimeData.ActivatorForm.Activated -= new EventHandler(ActivatorFormActivate);
      RunTimeData.ActivatorForm.LocationChanged -= activatorFormLocationChanged;
    }

    #endregion

    #region eventHandlers

    /// <summary>
    /// The offset is measured from the last recorded form position. For example, a move from
    /// (100,50) to (130,40) gives (30,-10), and both the screen rectangle and the window shift by
    /// it.
    /// </summary>
    private void activatorFormLocationChanged(object sender, EventArgs e)
    {
      if (RunTimeData != null)
      {
        if (_mOwner.EffectWindow != null)
        {
          // Wenn das Activator-Form bewegt wurde, muss der Screen-Bereich verschoben werden,
          // wo der Effekt angezeigt werden soll.

          // Ausmaß der Bewegung bestimmen.
          Point diffMoving = new Point(RunTimeData.ActivatorForm.Left - RunTimeData.LastActivatorFormBounds.Left,
            RunTimeData.ActivatorForm.Top - RunTimeData.LastActivatorFormBounds.Top);

          // Aktuelle Lage des Screen-Bereichs aufbewahren.
          RunTimeData.LastActivatorFormBounds = RunTimeData.ActivatorForm.Bounds;

          // Screen-Bereich entsprechend Ausmaß der Activator-Form-Bewegung verschieben.
          RunTimeData.LocusScreenBounds.Offset(diffMoving);

          // Bounds des Effekt-Fensters um das Ausmaß der Bewegung verschieben.
          Rectangle bounds = _mOwner.EffectWindow.Bounds;
          // Control.Bounds returns a Rectangle copy, so the offset copy must be assigned back.
          // LocusScreenBounds above is a field, so its Offset changes it in place.
          bounds.Offset(diffMoving);
          _mOwner.EffectWindow.Bounds = bounds;
        }

      }
    }

    /// <summary>
    /// Closing the form ends the effect, which disposes the bitmap clone and drops all the form's
    /// event subscriptions.
    /// </summary>
    private void ActivatorFormClosed(object sender, EventArgs e)
    {
      StopEffect();
    }

    private void ActivatorFormVisibleChanged(object sender, EventArgs e)
    {
      // Visibility changes are only passed on to the effect window once the form's handle exists.
      if (RunTimeData.ActivatorForm.Visible)
      {
        if (RunTimeData.ActivatorForm.IsHandleCreated)
          _mOwner.EffectWindow.ShowOutOfScreen();
      }
      else
      {
        if (RunTimeData.ActivatorForm.IsHandleCreated)
          _mOwner.EffectWindow.Hide();
      }
    }

    /// <summary>
    /// The effect window is hidden while the form is inactive, and ActivatorFormActivate shows it
    /// again.
    /// </summary>
    private void ActivatorFormDeactivate(object sender, EventArgs e)
    {
      if (RunTimeData.ActivatorForm.IsHandleCreated)
        _mOwner.EffectWindow.Hide();
    }

    private void ActivatorFormActivate(object sender, EventArgs e)
    {
      if (RunTimeData.ActivatorForm.IsHandleCreated)
      {
        _mOwner.EffectWindow.ShowOutOfScreen();
      }
    }

    #endregion
  }
}
