/*
 * Relays focus activity from this control's direct children as four events of its own. Each child
 * is hooked when it is added to Controls and unhooked when it is removed, so the same four private
 * handlers serve every child. Each handler calls a virtual On method, which raises the public
 * event with this control, not the child, as sender. Grandchildren added inside a child container
 * are not hooked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined
{
  public class FocusHandlingUserControlBase : SolsaRel.General.Base.DevExpressXtraUserControlBase
  {
    #region Designer
    private IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
    }
    #endregion

    #region Ctor
    public FocusHandlingUserControlBase()
    {
      InitializeComponent();
    }
    #endregion

    #region Child Control Management
    /// <summary>
    /// Runs for every control added directly to Controls, including those added by a derived
    /// class's InitializeComponent, so subscribing after base.OnControlAdded catches them all.
    /// </summary>
    protected override void OnControlAdded(ControlEventArgs e)
    {
      base.OnControlAdded(e);
      bindFocusEvents(e.Control);
    }

    /// <summary>
    /// Unhooking on removal stops a removed child from still raising this control's Child events.
    /// </summary>
    protected override void OnControlRemoved(ControlEventArgs e)
    {
      base.OnControlRemoved(e);
      removeControlEvents(e.Control);
    }
    #endregion

    #region GotFocus / LostFocus Event Handling
    private void bindFocusEvents(Control control)
    {
      control.GotFocus += new EventHandler(control_GotFocus);
      control.LostFocus += new EventHandler(control_LostFocus);
      control.Enter += new EventHandler(control_Enter);
      control.Leave += new EventHandler(control_Leave);
    }

    /// <summary>
    /// A new delegate to the same instance method compares equal to the one added earlier, so -=
    /// removes that subscription.
    /// </summary>
    private void removeControlEvents(Control control)
    {
      control.GotFocus -= new EventHandler(control_GotFocus);
      control.LostFocus -= new EventHandler(control_LostFocus);
      control.Enter -= new EventHandler(control_Enter);
      control.Leave -= new EventHandler(control_Leave);
    }

    private void control_GotFocus(object sender, EventArgs e)
    {
      OnChildGotFocus(e);
    }

    private void control_LostFocus(object sender, EventArgs e)
    {
      OnChildLostFocus(e);
    }


    private void control_Enter(object sender, EventArgs e)
    {
      OnChildEnter(e);
    }

    private void control_Leave(object sender, EventArgs e)
    {
      OnChildLeave(e);
    }
    #endregion

    #region Event ChildEnter
    public event EventHandler ChildEnter;
    /// <summary>
    /// Override to react to any child's Enter; the EventArgs pass through unchanged, but which
    /// child raised it is not passed on.
    /// </summary>
    protected virtual void OnChildEnter(EventArgs e)
    {
      if (ChildEnter != null)
      {
        ChildEnter(this, e);
      }
    }
    #endregion

    #region Event ChildLeave
    public event EventHandler ChildLeave;
    protected virtual void OnChildLeave(EventArgs e)
    {
      if (ChildLeave != null)
      {
        ChildLeave(this, e);
      }
    }
    #endregion

    #region Event ChildGotFocus
    public event EventHandler ChildGotFocus;
    protected virtual void OnChildGotFocus(EventArgs e)
    {
      if (ChildGotFocus != null)
      {
        ChildGotFocus(this, e);
      }
    }
    #endregion

    #region Event ChildLostFocus
    public event EventHandler ChildLostFocus;
    protected virtual void OnChildLostFocus(EventArgs e)
    {
      if (ChildLostFocus != null)
      {
        ChildLostFocus(this, e);
      }
    }
    #endregion

  }
}
