/*
 * PerformUpdateUI wraps an optional user state in an UpdateUIInformation and passes it to the
 * virtual DoUpdateUI, which does nothing here, so derived forms override it to refresh their
 * controls; IsDesignMode is a static flag that starts as true.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.TaskBarBuddy.Base
{
  public class FormBase : Form
  {
    public static bool IsDesignMode { get; set; } = true;

    public void PerformUpdateUI(object userState = null)
    {
      DoUpdateUI(new UpdateUIInformation(userState));
    }

    public virtual void DoUpdateUI(UpdateUIInformation information)
    {
    }

  }

  public class UpdateUIInformation
  {
    public UpdateUIInformation(object userState = null)
    {
      UserState = userState;
      Token = Guid.NewGuid();
      CreatedAt = DateTime.UtcNow;
    }

    public object UserState { get; }

    public Guid Token { get; }

    public DateTime CreatedAt { get; }
  }
}
