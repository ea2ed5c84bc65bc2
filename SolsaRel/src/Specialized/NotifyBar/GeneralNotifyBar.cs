/*
 * Sets how a notification bar looks and how tall it is. ContextInfoDefaults maps each supported
 * NotifyBarIcon to a ContextInfo that bundles an icon, a background image and colours, and the
 * controller reads it while filling a bar. GeneralNotifyBar is the panel that hosts the bar's
 * child controls at a fixed height. NotifyBarButtonClickEventArgs lets a click handler ask for the
 * bar to be closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Specialized.Custom;

namespace SolsaRel.Specialized.NotifyBar
{
  internal class ContextInfo
  {
    public Image Icon { get; set; }

    public Image BackgroundImage { get; set; }

    public Color TextColor { get; set; }
    public Color LinkColor { get; set; }

    public Color IconColor { get; set; }
    public Color CloseColor { get; set; }
    public string ButtonSkinElementName { get; set; }
  }

  internal static class ContextInfoDefaults
  {
    /// <summary>
    /// Builds a new ContextInfo on each call, so a caller may change the result without affecting
    /// others. ButtonSkinElementName stays null in all three cases. An icon value other than
    /// Information, Success or Backup throws ArgumentOutOfRangeException.
    /// </summary>
    public static ContextInfo GetContextInfo(NotifyBarIcon icon)
    {
      switch (icon)
      {
        case NotifyBarIcon.Information:
          return new ContextInfo()
          {
            Icon = SkinningResourcesHolder.X32,
            IconColor = Color.FromArgb(54, 59, 67),
            CloseColor = Color.FromArgb(54, 59, 67),

            BackgroundImage = SkinningResourcesHolder.X33,

            TextColor = Color.FromArgb(54, 59, 67),
            LinkColor = Color.FromArgb(0, 99, 157),
          };

        case NotifyBarIcon.Success:
          return new ContextInfo()
          {
            Icon = SkinningResourcesHolder.X34,
            IconColor = Color.FromArgb(174, 216, 182),
            CloseColor = Color.FromArgb(174, 216, 182),

            BackgroundImage = SkinningResourcesHolder.X35,

            TextColor = Color.FromArgb(243, 249, 244),
            LinkColor = Color.FromArgb(181, 226, 255),
          };

        case NotifyBarIcon.Backup:
          return new ContextInfo()
          {
            Icon = SkinningResourcesHolder.X68,
            IconColor = Color.FromArgb(54, 59, 67),
            CloseColor = Color.FromArgb(54, 59, 67),

            BackgroundImage = SkinningResourcesHolder.X67,

            TextColor = Color.FromArgb(54, 59, 67),
            LinkColor = Color.FromArgb(0, 99, 157),
          };

        default:
          throw new ArgumentOutOfRangeException("icon");
      }
    }
  }

  public class GeneralNotifyBar : Custom9X9ImagePanel
  {
    public GeneralNotifyBar()
    {
      IntelligentMargins = new Padding(4, 4, 4, 4);
      BackColor = Color.Transparent;
    }

    /// <summary>
    /// Fixed bar height of 38 pixels. The controller derives its spacing from it (38 / 3 = 12 and
    /// 38 / 6 = 6), as well as the hidden start position of -38 and the shift applied to controls
    /// below the bar.
    /// </summary>
    public static int FinalHeight
    {
      get
      {
        return 38;
      }
    }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override string Text
      {
          get
            {
              return String.Empty;
            }
          set
            {
              base.Text = String.Empty;
            }
      }

      public string UniqueID { get; set; }


      /// <summary>
      /// The getter ignores what the setter stored: the minimum is always 0 wide by FinalHeight
      /// tall. MaximumSize likewise caps at 16384 by FinalHeight, which pins the bar's height at
      /// 38.
      /// </summary>
      public override Size MinimumSize
      {
          get
          {
              return new Size(0, FinalHeight);
          }
          set
          {
              base.MinimumSize = value;
          }
      }

      public override Size MaximumSize
      {
          get
          {
              return new Size(16384, FinalHeight);
          }
          set
          {
              base.MaximumSize = value;
          }
      }

    


  }



  public class NotifyBarButtonClickEventArgs : EventArgs
  {
    /// <summary>
    /// Starts false. A Button1, Button2, right button or right link handler sets it to true to have
    /// the controller close the bar once the handler returns.
    /// </summary>
    public bool WantCloseNotifyBar { get; set; }
  }



}
