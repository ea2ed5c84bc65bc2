/*
 * Shows, lays out and removes notification bars inside a parent control. ShowNotificationBar
 * creates a GeneralNotifyBar and stores the location information in its Tag. It then places the
 * bar, either directly or inside a clipping panel when the bar is to slide in, and fills it with
 * icon, text, buttons and links from the content information. Finally it optionally starts an
 * auto-hide timer and starts the slide-in. Every closing path (timer, close icon, a handler asking
 * to close, HideBar, HideAll) goes through CloseNotifyBar. CloseNotifyBar reads the Tag back,
 * optionally slides the bar out, then removes it and undoes the shift applied to the controls
 * below.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Transitions;
using ZetaLongPaths;

using MyLabelEdit = SolsaRel.Skinning.CustomLabelEdit.MyLabelControl;
using MySkinnedPictureBox = SolsaRel.Skinning.CustomPictureBox.MySkinnedPictureBox;
using MySimpleButton = SolsaRel.Skinning.CustomButton.Normal.MySimpleButton;
using MyColoredHyperLinkEdit = SolsaRel.Skinning.CustomHyperLinkEdit.MyColoredHyperLinkEdit;


namespace SolsaRel.Specialized.NotifyBar
{
  public sealed class NotifyBarController
  {
    /// <summary>
    /// Gap after the icon, the text and Button2: 38 / 3 = 12 pixels with integer division.
    /// </summary>
    private static int distance
    {
      get { return GeneralNotifyBar.FinalHeight / 3; }
    }

    /// <summary>
    /// Smaller gap after Button1 and after the right-side link and button: 38 / 6 = 6 pixels.
    /// </summary>
    private static int distanceSmall
    {
      get { return GeneralNotifyBar.FinalHeight / 6; }
    }




    /// <summary>
    /// Private marker object placed in each crop panel's Tag.
    /// </summary>
    private static readonly object Unique = new object();

    /// <summary>
    /// Searches the whole form that holds the parent control, not just the parent itself, so a bar
    /// shown elsewhere in the same form is also found. Nothing happens if the parent is not on a
    /// form.
    /// </summary>
    public static void HideBar(NotifyBarLocationInformation locationInformation, string barUniqueID)
    {
      var startForm = locationInformation.ParentControl.FindForm();

      if (startForm != null)
      {
        doHideBar(startForm, barUniqueID);
      }
    }

    public static void HideAll(NotifyBarLocationInformation locationInformation)
    {
      var startForm = locationInformation.ParentControl.FindForm();

      if (startForm != null)
      {
        doHideAll(startForm);
      }
    }

    /// <summary>
    /// Depth-first search that compares UniqueID with EqualsNoCase. It closes the first match only
    /// and stops walking as soon as one is found, so two bars sharing an ID need two calls.
    /// </summary>
    private static bool doHideBar(Control control, string uniqueBarID)
    {
      if (control is GeneralNotifyBar nb && nb.UniqueID.EqualsNoCase(uniqueBarID))
      {
        CloseNotifyBar(nb);

        return true;
      }

      if (control != null)
      {
        foreach (Control c in control.Controls)
        {
          if (doHideBar(c, uniqueBarID))
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Unlike doHideBar, this keeps walking after a match, including into the bar's own children,
    /// so every bar under the control gets a close request.
    /// </summary>
    private static void doHideAll(Control control)
    {
      if (control is GeneralNotifyBar nb)
      {
        CloseNotifyBar(nb);
      }

      if (control != null)
      {
        foreach (Control c in control.Controls)
        {
          doHideAll(c);
        }
      }
    }




    public static GeneralNotifyBar ShowNotificationBar(NotifyBarLocationInformation locationInformation, NotifyBarContentInformation contentInformation)
    {
      // Checked before anything is built: sliding out is only allowed together with sliding in.
      if (locationInformation.AnimateOutDuration > TimeSpan.Zero && locationInformation.AnimateIntoDuration <= TimeSpan.Zero)
      {
        throw new Exception("Animation out of the Notify Bar is only possible if also was animated into.");
      }

      // The Tag carries the location information to CloseNotifyBar, which casts it back. A bar not
      // created here must carry the same type in its Tag to be closable.
      var bar = new GeneralNotifyBar { Tag = locationInformation };

      // positionBar must run before fillBar. It sets the bar's width, which fillBar uses to place
      // the right-hand elements from the right edge.
      positionBar(bar, locationInformation);
      fillBar(bar, contentInformation);
      createTimer(bar, locationInformation);
      startAnimation(bar, locationInformation);

      return bar;
    }

    private static void startAnimation(GeneralNotifyBar bar, NotifyBarLocationInformation info)
    {
      if (info.AnimateIntoDuration > TimeSpan.Zero)
      {
        // The bar starts at Top = -38 inside its 38-pixel crop panel, so it is clipped out of
        // view. Moving Top linearly to 0 slides it down into view.
        Transition.run(bar, "Top", 0, new TransitionType_Linear((int)info.AnimateIntoDuration.TotalMilliseconds));
      }
    }

    private static void createTimer(GeneralNotifyBar bar, NotifyBarLocationInformation info)
    {
      if (info.HideAfterTime > TimeSpan.Zero)
      {
        // A Windows Forms timer, which ticks on the UI thread. A HideAfterTime of 2.5 seconds
        // gives an Interval of 2500.
        var tmr = new Timer { Interval = (int)info.HideAfterTime.TotalMilliseconds };

        tmr.Tick +=
          (a, b) =>
          {
            // Stopping and disposing before closing makes the timer fire once only. If the bar was
            // already closed another way, the checks in unPositionBar and doUnPositionBar skip it.
            tmr.Stop();
            tmr.Dispose();
            CloseNotifyBar(bar);
          };

        tmr.Start();
      }
    }

    private static void positionBar(GeneralNotifyBar bar, NotifyBarLocationInformation info)
    {
      Panel cropPanel;

      if (info.AnimateIntoDuration > TimeSpan.Zero)
      {
        // With a slide-in, the bar lives in a 38-pixel panel painted in the dialog background
        // colour, and that panel clips the bar while its Top is negative.
        cropPanel =
          new Panel
          {
            BorderStyle = BorderStyle.None,
            Padding = Padding.Empty,
            Margin = Padding.Empty,
            BackColor = Skinning.SkinHelper.DialogBackgroundColor,
            Height = GeneralNotifyBar.FinalHeight,
            Tag = Unique
          };

        info.ParentControl.Controls.Add(cropPanel);
        // Moving the new child to the end of the collection puts it at the back of the z-order.
        // Windows Forms docks the last child first, so a top-docked bar or panel ends up above the
        // other top-docked siblings.
        info.ParentControl.Controls.SetChildIndex(cropPanel, info.ParentControl.Controls.Count - 1);
        cropPanel.TabStop = false;
        cropPanel.TabIndex = 0;

        // Anchoring left, top and right keeps the bar as wide as the crop panel when the panel is
        // later docked or given the parent's width.
        bar.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        bar.Location = new Point(0, -GeneralNotifyBar.FinalHeight);
        bar.Width = cropPanel.ClientRectangle.Width;
        cropPanel.Controls.Add(bar);
      }
      else
      {
        cropPanel = null;
        info.ParentControl.Controls.Add(bar);
        info.ParentControl.Controls.SetChildIndex(bar, info.ParentControl.Controls.Count - 1);
        bar.TabStop = false;
        bar.TabIndex = 0;
      }

      // Docking or explicit placement applies to the outermost control: the crop panel if there is
      // one, otherwise the bar. Without DockTop, that control is put at (0,0) with the parent's
      // current client width.
      if (info.DockTop)
      {
        if (cropPanel == null)
        {
          bar.Dock = DockStyle.Top;
        }
        else
        {
          cropPanel.Dock = DockStyle.Top;
        }
      }
      else
      {
        if (cropPanel == null)
        {
          bar.Dock = DockStyle.None;
          bar.Location = new Point(0, 0);
          bar.Width = info.ParentControl.ClientRectangle.Width;
        }
        else
        {
          cropPanel.Dock = DockStyle.None;
          cropPanel.Location = new Point(0, 0);
          cropPanel.Width = info.ParentControl.ClientRectangle.Width;
        }
      }

      bar.Height = GeneralNotifyBar.FinalHeight;

      // Makes room for the bar in the controls the caller lists as below it. Top- and Fill-docked
      // controls are skipped because docking layout moves them. Example: a control at Top 50 with
      // Height 200 becomes Top 88 under Move, or Top 88 with Height 162 under Resize.
      switch (info.ControlBelowBehaviour)
      {
        case ControlBelowBehaviour.Move:
          foreach (Control c in info.ControlsBelow)
          {
            if ((c.Dock != DockStyle.Top) && (c.Dock != DockStyle.Fill))
            {
              c.Top = c.Top + GeneralNotifyBar.FinalHeight;
            }
          }
          break;

        case ControlBelowBehaviour.Resize:
          foreach (Control c in info.ControlsBelow)
          {
            if ((c.Dock != DockStyle.Top) && (c.Dock != DockStyle.Fill))
            {
              c.Top = c.Top + GeneralNotifyBar.FinalHeight;
              c.Height = c.Height - GeneralNotifyBar.FinalHeight;
            }
          }
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    private static void unPositionBar(GeneralNotifyBar bar, NotifyBarLocationInformation info)
    {
      // Acts only while the bar is still attached and has a window handle, so closing a bar that
      // was already removed does nothing.
      if ((bar != null) && (bar.Parent != null) && bar.Parent.Controls.Contains(bar) && bar.IsHandleCreated)
      {
        if (info.AnimateOutDuration > TimeSpan.Zero)
        {
          // Slides the bar back up to Top -38 inside its crop panel before removing it.
          var tr = new Transition(new TransitionType_Linear((int)info.AnimateOutDuration.TotalMilliseconds));
          tr.add(bar, "Top", -GeneralNotifyBar.FinalHeight);
          tr.TransitionCompletedEvent +=
            delegate
            {
              // The completion event is handled for both cases, so removal is marshalled onto the
              // bar's thread through Invoke when InvokeRequired is true.
              if (bar.InvokeRequired)
              {
                bar.Invoke(
                  new MethodInvoker(
                    () =>
                    {
                      doUnPositionBar(bar, info);
                    }));
              }
              else
              {
                doUnPositionBar(bar, info);
              }
            };
          tr.run();
        }
        else
        {
          doUnPositionBar(bar, info);
        }
      }
    }

    private static void doUnPositionBar(GeneralNotifyBar bar, NotifyBarLocationInformation info)
    {
      // Guards against a repeated removal, for example when two close requests during one
      // slide-out both reach this point.
      if (bar.IsDisposed || (bar.Parent == null))
      {
        return;
      }

      // Whether a crop panel exists is decided again from AnimateIntoDuration, matching the choice
      // made in positionBar. Disposing the panel also disposes the bar inside it.
      if (info.AnimateIntoDuration > TimeSpan.Zero)
      {
        var cropPanel = bar.Parent;

        cropPanel.Parent.Controls.Remove(cropPanel);
        cropPanel.Dispose();
      }
      else
      {
        bar.Parent.Controls.Remove(bar);
        bar.Dispose();
      }

      // Reverses exactly the shift applied in positionBar, so a control moved from Top 50 to 88
      // returns to 50. This relies on the same ControlsBelow list and behaviour as when the bar
      // was shown.
      switch (info.ControlBelowBehaviour)
      {
        case ControlBelowBehaviour.Move:
          foreach (Control c in info.ControlsBelow)
          {
            if ((c.Dock != DockStyle.Top) && (c.Dock != DockStyle.Fill))
            {
              c.Top = c.Top - GeneralNotifyBar.FinalHeight;
            }
          }
          break;

        case ControlBelowBehaviour.Resize:
          foreach (Control c in info.ControlsBelow)
          {
            if ((c.Dock != DockStyle.Top) && (c.Dock != DockStyle.Fill))
            {
              c.Top = c.Top - GeneralNotifyBar.FinalHeight;
              c.Height = c.Height + GeneralNotifyBar.FinalHeight;
            }
          }
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }





    private static void fillBar(GeneralNotifyBar bar, NotifyBarContentInformation info)
    {
      // Left-side elements are placed left to right starting at x = 19 (38 / 2). Each step
      // advances posLeft past the element plus a gap.
      var posLeft = GeneralNotifyBar.FinalHeight / 2;

      var ci = ContextInfoDefaults.GetContextInfo(info.Icon);

      bar.UniqueID = info.UniqueID;

      fillBarIconLeft(ci, ref posLeft, bar);
      fillBarText(ci, ref posLeft, bar, info);
      fillBarButton1(ref posLeft, bar, info);
      fillBarButton2(ref posLeft, bar, info);

      // Right-side elements are placed right to left from 19 pixels inside the right edge. With a
      // 600-wide bar, the close icon's right edge is at 581.
      var posRight = bar.Width - (GeneralNotifyBar.FinalHeight / 2);

      fillBarCloseRight(ci, ref posRight, bar, info);
      fillBarRightLink(ci, ref posRight, bar, info);
      fillBarRightButton(ref posRight, bar, info);
    }


    private static void fillBarIconLeft(ContextInfo ci, ref int posX, GeneralNotifyBar bar)
    {
      // The background image is applied here as part of the icon step.
      bar.IntelligentBackgroundImage = ci.BackgroundImage;

      var img =
        new MySkinnedPictureBox
        {
          SizeMode = PictureBoxSizeMode.AutoSize,
          Image = ci.Icon,
          Left = posX,
          ImageColor = ci.IconColor
        };

      // Vertical centring: a 16-pixel-high icon gets Top (38 - 16) / 2 = 11.
      img.Top = (GeneralNotifyBar.FinalHeight - img.Height) / 2;

      bar.Controls.Add(img);

      posX = posX + img.Width + distance;
    }

    private static void fillBarText(ContextInfo ci, ref int posX, GeneralNotifyBar bar, NotifyBarContentInformation info)
    {
      // Null, empty or whitespace-only text adds no label and leaves posX unchanged.
      if (!string.IsNullOrEmpty(info.Text) && info.Text.Trim().Length > 0)
      {
        // Auto-sizing is off, so the label keeps the size it is given rather than fitting the
        // text, and long text wraps inside it.
        var cle =
          new MyLabelEdit
          {
            Text = info.Text.Trim(),
            AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
            ForeColor = ci.TextColor,
            MyForeColor = ci.TextColor
          };

        cle.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        cle.Appearance.Options.UseTextOptions = true;

        cle.Left = posX;
        cle.Top = (GeneralNotifyBar.FinalHeight - cle.Height) / 2 - 3; // the -3 compensates an offset.
        bar.Controls.Add(cle);
        posX = posX + cle.Width + distance;
      }
    }

    private static void fillBarButton1(ref int posX, GeneralNotifyBar bar, NotifyBarContentInformation info)
    {
      // A button is added only when both a handler and a non-empty title are given; otherwise posX
      // stays where it is.
      if ((info.Button1Click != null) && !string.IsNullOrEmpty(info.Button1Title))
      {
        var container =
          new MySimpleButton
          {
            Text = info.Button1Title.Trim(),
            Height = 28 // standard value.
          };

        // Each click gets fresh event args. The handler receives the bar as sender and decides
        // through WantCloseNotifyBar whether the bar closes.
        container.Click +=
          (a, b) =>
          {
            var eba = new NotifyBarButtonClickEventArgs();

            info.Button1Click(bar, eba);

            if (eba.WantCloseNotifyBar)
            {
              CloseNotifyBar(bar);
            }
          };

        // Widens the button to fit its title before Left is set, so the advance of posX below uses
        // the final width.
        resizeButton(container);

        container.Left = posX;
        container.Top = (GeneralNotifyBar.FinalHeight - container.Height) / 2;
        bar.Controls.Add(container);
        posX = posX + container.Width + distanceSmall;
      }
    }

    private static void fillBarButton2(ref int posX, GeneralNotifyBar bar, NotifyBarContentInformation info)
    {
      if ((info.Button2Click != null) && !string.IsNullOrEmpty(info.Button2Title))
      {
        var container =
          new MySimpleButton
          {
            Text = info.Button2Title.Trim(),
            Height = 28 // standard value.
          };

        container.Click +=
          (a, b) =>
          {
            var eba = new NotifyBarButtonClickEventArgs();

            info.Button2Click(bar, eba);

            if (eba.WantCloseNotifyBar)
            {
              CloseNotifyBar(bar);
            }
          };

        resizeButton(container);

        container.Left = posX;
        container.Top = (GeneralNotifyBar.FinalHeight - container.Height) / 2;
        bar.Controls.Add(container);
        posX = posX + container.Width + distance;
      }
    }

    private static void fillBarCloseRight(ContextInfo ci, ref int rPosX, GeneralNotifyBar bar, NotifyBarContentInformation info)
    {
      // When shown, the close icon is the rightmost element, and the link and right button line up
      // to its left.
      if (info.ShowCloseButton)
      {
        var pictureBox =
          new MySkinnedPictureBox
          {
            SizeMode = PictureBoxSizeMode.AutoSize,
            Image = Skinning.SkinningResourcesHolder.X31,
            ImageColor = ci.CloseColor,
            Anchor = AnchorStyles.Top | AnchorStyles.Right
          };


        // Hover state is rechecked on move, enter and leave. This swaps between two images and
        // between the hand and default cursors.
        pictureBox.MouseMove += (a, b) => checkCloseButtonMouse(pictureBox);
        pictureBox.MouseEnter += (a, b) => checkCloseButtonMouse(pictureBox);
        pictureBox.MouseLeave += (a, b) => checkCloseButtonMouse(pictureBox);
        pictureBox.MouseClick += (a, b) =>
        {
          CloseNotifyBar(bar);
        };

        // Anchored right, so the icon stays at the right edge when the bar's width changes. The
        // next right-side element ends 12 pixels to its left.
        pictureBox.Left = rPosX - pictureBox.Width;
        pictureBox.Top = (GeneralNotifyBar.FinalHeight - pictureBox.Height) / 2;
        bar.Controls.Add(pictureBox);
        rPosX = pictureBox.Left - distance;
      }
    }

    private static void fillBarRightLink(ContextInfo ci, ref int rPosX, GeneralNotifyBar bar, NotifyBarContentInformation info)
    {
      if ((info.RightLinkClick != null) && !string.IsNullOrEmpty(info.RightLinkTitle))
      {
        var container =
          new MyColoredHyperLinkEdit
          {
            Text = info.RightLinkTitle.Trim(),
            AllowAutoWidth = true,
            Anchor = AnchorStyles.Top | AnchorStyles.Right,
            ForeColor = ci.LinkColor
          };

        // Height comes from the editor's minimum, and the text is right-aligned so it sits against
        // the right edge while auto width is on.
        container.Height = container.CalcMinHeight();
        container.Properties.Appearance.Options.UseTextOptions = true;
        container.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;

        container.OpenLink += (sender, e) =>
        {
          // Marking the event handled keeps the editor from opening the link itself, leaving the
          // action to RightLinkClick.
          e.Handled = true;

          var eba = new NotifyBarButtonClickEventArgs();

          info.RightLinkClick(bar, eba);

          if (eba.WantCloseNotifyBar)
          {
            CloseNotifyBar(bar);
          }
        };

        container.Left = rPosX - container.Width;
        container.Top = (GeneralNotifyBar.FinalHeight - container.Height) / 2;
        bar.Controls.Add(container);
        rPosX = container.Left - distanceSmall;
      }
    }

    private static void fillBarRightButton(ref int rPosX, GeneralNotifyBar bar, NotifyBarContentInformation info)
    {
      if ((info.RightButtonClick != null) && !string.IsNullOrEmpty(info.RightButtonTitle))
      {
        var container =
          new MySimpleButton
          {
            Text = info.RightButtonTitle.Trim(),
            Height = 28, // standard value.
            Anchor = AnchorStyles.Top | AnchorStyles.Right
          };

        container.Click +=
          (a, b) =>
          {
            var eba = new NotifyBarButtonClickEventArgs();

            info.RightButtonClick(bar, eba);

            if (eba.WantCloseNotifyBar)
            {
              CloseNotifyBar(bar);
            }
          };

        resizeButton(container);

        container.Left = rPosX - container.Width;
        container.Top = (GeneralNotifyBar.FinalHeight - container.Height) / 2;
        bar.Controls.Add(container);
        rPosX = container.Left - distanceSmall;
      }
    }



    private static void checkCloseButtonMouse(MySkinnedPictureBox pictureBox)
    {
      if (isMouseOver(pictureBox))
      {
        pictureBox.Image = Skinning.SkinningResourcesHolder.X30;
        pictureBox.Cursor = Cursors.Hand;
      }
      else
      {
        pictureBox.Image = Skinning.SkinningResourcesHolder.X31;
        pictureBox.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Widens a button so its title fits with half the button height of padding on each side; it
    /// never shrinks the button. Example: a height of 28 gives 14 per side, so a title measuring
    /// 100 pixels needs 128, and a 75-wide button becomes 128. Nothing changes when the button
    /// reports itself as not visible.
    /// </summary>
    private static void resizeButton(Control button)
    {
      if (button.Visible)
      {
        using (var graphics = button.CreateGraphics())
        {
          var size = graphics.MeasureString(button.Text, Skinning.SkinHelper.DialogNormalControlFont);
          var excessSize = button.Height * 0.5;

          if ((button.Width - (2d * excessSize) - size.Width) < 0d)
          {
            button.Width = (int)(size.Width + (2d * excessSize));
          }
        }
      }
    }

    private static bool isMouseOver(Control pictureBox)
    {
      // Converts the screen mouse position to client coordinates and tests a 1x1 rectangle at that
      // point against the client area.
      var finalMousePosition = pictureBox.PointToClient(Control.MousePosition);

      return pictureBox.ClientRectangle.IntersectsWith(new Rectangle(finalMousePosition, new Size(1, 1)));
    }

    /// <summary>
    /// Null is ignored. The bar's Tag must hold the NotifyBarLocationInformation set by
    /// ShowNotificationBar.
    /// </summary>
    public static void CloseNotifyBar(GeneralNotifyBar bar)
    {
      if (bar != null)
      {
        unPositionBar(bar, (NotifyBarLocationInformation)bar.Tag);
      }
    }
  }
}
