/*
 * Builds, shows and removes notification bars as static operations on a parent control.
 * ShowNotificationBar creates a GeneralNotifyBar, places it, fills its child controls, starts an
 * optional auto-hide timer and an optional slide-in, then returns the bar. When slide-in is on,
 * the bar sits inside an extra outer panel of bar height that clips it while it moves; otherwise
 * it goes straight into the parent. Every close path leads to CloseNotifyBar, then unPositionBar
 * (optional slide-out), then doUnPositionBar. That last step relies on the LocationInformation
 * kept on the bar to remove the right control and undo the shift of neighbouring controls.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq.Extensions;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.RuntimeFlexible;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using EltaTor.Logging;
using EltaTor.Tools.Imaging;
using Log = EltaTor.Logging.LogCentral;

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar {
	public sealed class NotifyBarController {
		/// <summary>
		/// Tag marker for the outer panel that positionBar creates when the bar slides in.
		/// </summary>
		static readonly object Unique = new object();
		/// <summary>
		/// Renders the close SVG as a square of CloseIconHeight tinted with the icon type's
		/// CloseColor, under a key built from a fixed prefix and the icon. Normal, hover and icon
		/// images therefore never share a key.
		/// </summary>
		static Image getNormalCloseButton(GeneralNotifyBar bar) {
			MyNotifyBarOverallContextInfo oci = ContextInfoDefaults.GetOverallContextInfo();
			NotifyBarDiscreteContextInfo ci = ContextInfoDefaults.GetContextInfo(bar.ContentInformation.Icon);
			return ProducerSkinManager.Instance.GetCachedSvgImage($"NotifyBarController.NormalCloseButton.{bar.ContentInformation.Icon}", () => {
				return SvgHelper.RenderSvgToImage(
					svg: oci.CloseButtonSvgNormal,
					info: new SvgHelperRenderInformation {
						Size = new Size(DimensionInfos.CloseIconHeight, DimensionInfos.CloseIconHeight),
						Colorize = ci.CloseColor,
					});
			});

		}
		static Image getHoverCloseButton(GeneralNotifyBar bar) {
			MyNotifyBarOverallContextInfo oci = ContextInfoDefaults.GetOverallContextInfo();
			NotifyBarDiscreteContextInfo ci = ContextInfoDefaults.GetContextInfo(bar.ContentInformation.Icon);
			return ProducerSkinManager.Instance.GetCachedSvgImage($"NotifyBarController.HoverCloseButton.{bar.ContentInformation.Icon}", () => {
				return SvgHelper.RenderSvgToImage(
					svg: oci.CloseButtonSvgHover,
					info: new SvgHelperRenderInformation {
						Size = new Size(DimensionInfos.CloseIconHeight, DimensionInfos.CloseIconHeight),
						Colorize = ci.CloseColorHover,
					});
			});
		}
		static Image getIcon(GeneralNotifyBar bar) {
			NotifyBarDiscreteContextInfo ci = ContextInfoDefaults.GetContextInfo(bar.ContentInformation.Icon);
			return ProducerSkinManager.Instance.GetCachedSvgImage($"NotifyBarController.Icon.{bar.ContentInformation.Icon}", () => {
				return SvgHelper.RenderSvgToImage(
					svg: ci.IconSvg,
					info: new SvgHelperRenderInformation {
						Size = new Size(DimensionInfos.IconHeight, DimensionInfos.IconHeight),
						Colorize = ci.IconColor,
					});
			});
		}
		/// <summary>
		/// Searches the whole form that holds ParentControl, not only ParentControl itself; does
		/// nothing if the parent is not on a form yet.
		/// </summary>
		public static void HideBar(NotifyBarLocationInformation locationInformation, string barUniqueID) {
			Form parentForm = locationInformation.ParentControl.FindForm();
			if (parentForm != null) {
				doHideBar(parentForm, barUniqueID);
			}
		}
		public static void HideAll(NotifyBarLocationInformation locationInformation) {
			Form parentForm = locationInformation.ParentControl.FindForm();
			if (parentForm != null) {
				doHideAll(parentForm);
			}
		}
		/// <summary>
		/// Depth-first search. Any stops at the first true result, so only the first bar with a
		/// matching UniqueID in child order is closed.
		/// </summary>
		static bool doHideBar(Control control, string uniqueBarID) {
			if (control is GeneralNotifyBar bar && bar.UniqueID.EqualsNoCase(uniqueBarID)) {
				CloseNotifyBar(bar);
				return true;
			}
			return
				control?
					.Controls
					.Cast<Control>()
					.Any(c => doHideBar(c, uniqueBarID)) == true;
		}
		/// <summary>
		/// Closes every GeneralNotifyBar found below the control, whatever its UniqueID.
		/// </summary>
		static void doHideAll(Control control) {
			control
				.DeepFindControlsOfType<GeneralNotifyBar>()
				.ForEach(CloseNotifyBar);
		}
		/// <summary>
		/// Slide-out needs the outer panel, and that panel exists only when the bar slid in, so
		/// this combination is rejected up front. The steps run in a fixed order: fillBar reads
		/// bar.Width, which positionBar sets first.
		/// </summary>
		public static GeneralNotifyBar ShowNotificationBar(NotifyBarLocationInformation locationInformation, NotifyBarContentInformation contentInformation) {
			if(locationInformation.AnimateOutDuration > System.TimeSpan.Zero && locationInformation.AnimateIntoDuration <= System.TimeSpan.Zero) { throw new System.Exception("Animation out of the Notify Bar is only possible if also was animated into."); }
			GeneralNotifyBar result = new GeneralNotifyBar {
				LocationInformation = locationInformation,
				ContentInformation = contentInformation,
			};
			positionBar(result, locationInformation);
			fillBar(result, contentInformation);
			createTimer(result, locationInformation);
			startAnimation(result, locationInformation);
			return result;
		}
		/// <summary>
		/// positionBar has already put the bar at Top = -FinalHeight inside the outer panel, so
		/// moving Top to 0 slides it down into view.
		/// </summary>
		private static void startAnimation(GeneralNotifyBar bar, NotifyBarLocationInformation info) {
			if(info.AnimateIntoDuration > System.TimeSpan.Zero) {
				Transitions.Transition.run(bar, "Top", 0, new Transitions.TransitionType_Linear((int)info.AnimateIntoDuration.TotalMilliseconds));
			}
		}
		/// <summary>
		/// One-shot: on its first tick the timer stops and disposes itself before closing the bar,
		/// so it never fires twice. A bar already closed by hand is ignored by the guard in
		/// unPositionBar. Example: HideAfterTime of 5 seconds gives an Interval of 5000.
		/// </summary>
		private static void createTimer(GeneralNotifyBar bar, NotifyBarLocationInformation info) {
			if(info.HideAfterTime > System.TimeSpan.Zero) {
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = (int)info.HideAfterTime.TotalMilliseconds };
				timer.Tick += (sender, e) => {
					timer.Stop();
					timer.Dispose();
					CloseNotifyBar(bar);
				};
				timer.Start();
			}
		}
		/// <summary>
		/// Puts the bar, or its outer panel, into ParentControl at the requested z-order, docks or
		/// places it at the top, and then moves the controls below it.
		/// </summary>
		static void positionBar(GeneralNotifyBar bar, NotifyBarLocationInformation info) {
			Panel outerPanel = null;
			// The outer panel is exactly one bar tall, so the bar, starting at -FinalHeight, is
			// fully hidden until the slide-in moves it.
			if(info.AnimateIntoDuration > System.TimeSpan.Zero) {
				outerPanel = new Panel() {
					BorderStyle = System.Windows.Forms.BorderStyle.None,
					Padding = System.Windows.Forms.Padding.Empty,
					Margin = System.Windows.Forms.Padding.Empty,
					BackColor = ProducerSkinManager.Instance.CurrentSkin?.DialogElementAppearanceInfos.DialogBackgroundColor ?? Color.Transparent,
					Height = DimensionInfos.FinalHeight,
					Tag = Unique
				};
				info.ParentControl.Controls.Add(outerPanel);
				// Without ZIndexBeforeControl the new control goes to the last index. WinForms
				// docks from the end of the collection, so a top-docked bar ends up above the
				// other top-docked siblings. With ZIndexBeforeControl it takes that control's
				// index.
				int ind = (info.ZIndexBeforeControl == null) ? info.ParentControl.Controls.Count - 1 : info.ParentControl.Controls.GetChildIndex(info.ZIndexBeforeControl);
				info.ParentControl.Controls.SetChildIndex(outerPanel, ind);
				outerPanel.TabStop = false;
				outerPanel.TabIndex = 0;
				bar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				bar.Location = new Point(0, -DimensionInfos.FinalHeight);
				// Takes the panel's width before the panel is docked or resized; the Left|Right
				// anchor then stretches the bar along with the panel.
				bar.Width = outerPanel.ClientRectangle.Width;
				outerPanel.Controls.Add(bar);
			} else {
				info.ParentControl.Controls.Add(bar);
				int ind = (info.ZIndexBeforeControl == null) ? info.ParentControl.Controls.Count - 1 : info.ParentControl.Controls.GetChildIndex(info.ZIndexBeforeControl);
				info.ParentControl.Controls.SetChildIndex(bar, ind);
				bar.TabStop = false;
				bar.TabIndex = 0;
			}
			// Whichever control is outermost, the panel or the bar itself, is the one that is
			// docked or placed at 0,0 with the parent's client width.
			if(info.DockTop) {
				if(outerPanel == null) {
					bar.Dock = System.Windows.Forms.DockStyle.Top;
				} else {
					outerPanel.Dock = System.Windows.Forms.DockStyle.Top;
				}
			} else {
				if(outerPanel == null) {
					bar.Dock = System.Windows.Forms.DockStyle.None;
					bar.Location = new Point(0, 0);
					bar.Width = info.ParentControl.ClientRectangle.Width;
				} else {
					outerPanel.Dock = System.Windows.Forms.DockStyle.None;
					outerPanel.Location = new Point(0, 0);
					outerPanel.Width = info.ParentControl.ClientRectangle.Width;
				}
			}
			bar.Height = DimensionInfos.FinalHeight;
			// Move pushes undocked controls down by one bar height; Resize also shrinks them so
			// their bottom edge stays put. Example with a bar height of 40: a control at Top 10,
			// Height 200 becomes Top 50, Height 160. Top- and Fill-docked controls are skipped
			// because docking layout moves them. Inside and ZIndex leave neighbours alone.
			switch (info.ControlBelowBehaviour) {
				case ControlBelowBehaviour.Move: {
					foreach (Control ctrl in info.ControlsBelow) {
						if (ctrl.Dock != DockStyle.Top && ctrl.Dock != DockStyle.Fill) {
							ctrl.Top += DimensionInfos.FinalHeight;
						}
					}
					break;
				}
				case ControlBelowBehaviour.Resize: {
					foreach (Control ctrl in info.ControlsBelow) {
						if (ctrl.Dock != DockStyle.Top && ctrl.Dock != DockStyle.Fill) {
							ctrl.Top += DimensionInfos.FinalHeight;
							ctrl.Height -= DimensionInfos.FinalHeight;
						}
					}
					break;
				}
				case ControlBelowBehaviour.Inside:
				case ControlBelowBehaviour.ZIndex:
					break;
				default:
					throw new System.ArgumentOutOfRangeException();
			}
		}
		/// <summary>
		/// Acts only while the bar is attached and has a window handle, so later calls on a bar
		/// that is already removed do nothing. The completion event may arrive off the UI thread,
		/// so removal is marshalled through Invoke when required.
		/// </summary>
		static void unPositionBar(GeneralNotifyBar bar, NotifyBarLocationInformation info) {
			if(bar?.Parent != null && bar.Parent.Controls.Contains(bar) && bar.IsHandleCreated) {
				if (info != null && info.AnimateOutDuration > System.TimeSpan.Zero) {
					Transitions.Transition transition = new Transitions.Transition(new Transitions.TransitionType_Linear((int)info.AnimateOutDuration.TotalMilliseconds));
					transition.add(bar, "Top", -DimensionInfos.FinalHeight);
					transition.TransitionCompletedEvent += delegate (object sender, Transitions.Transition.Args e) {
						if (bar.InvokeRequired) {
							bar.Invoke(new MethodInvoker(() => doUnPositionBar(bar, info)));
						} else {
							doUnPositionBar(bar, info);
						}
					};
					transition.run();
				} else {
					doUnPositionBar(bar, info);
				}
			}
		}
		/// <summary>
		/// Must mirror positionBar. The same AnimateIntoDuration test decides whether bar.Parent is
		/// the outer panel, and disposing that panel also disposes the bar. The reverse shift comes
		/// out exact only if ControlsBelow and their Dock styles are unchanged since the bar was
		/// shown.
		/// </summary>
		static void doUnPositionBar(GeneralNotifyBar bar, NotifyBarLocationInformation info) {
			if(bar.IsDisposed || bar.Parent == null) {
				return;
			}
			if(info.AnimateIntoDuration > System.TimeSpan.Zero) {
				Control outerPanel = bar.Parent;
				outerPanel.Parent.Controls.Remove(outerPanel);
				outerPanel.Dispose();
			} else {
				bar.Parent.Controls.Remove(bar);
				bar.Dispose();
			}
			switch (info.ControlBelowBehaviour) {
				case ControlBelowBehaviour.Move: {
					foreach (Control ctrl in info.ControlsBelow) {
						if (ctrl.Dock != DockStyle.Top && ctrl.Dock != DockStyle.Fill) {
							ctrl.Top -= DimensionInfos.FinalHeight;
						}
					}
					break;
				}
				case ControlBelowBehaviour.Resize: {
					foreach (Control ctrl in info.ControlsBelow) {
						if (ctrl.Dock != DockStyle.Top && ctrl.Dock != DockStyle.Fill) {
							ctrl.Top -= DimensionInfos.FinalHeight;
							ctrl.Height += DimensionInfos.FinalHeight;
						}
					}
					break;
				}
				case ControlBelowBehaviour.Inside:
				case ControlBelowBehaviour.ZIndex:
					break;
				default:
					throw new System.ArgumentOutOfRangeException();
			}
		}
		/// <summary>
		/// Uses two cursors. posX starts half a bar height from the left, and icon, text and the
		/// two buttons are placed rightwards. rPosX starts half a bar height from the right edge,
		/// and close, link and right button are placed leftwards, each at rPosX minus its width.
		/// </summary>
		static void fillBar(GeneralNotifyBar bar, NotifyBarContentInformation info) {
			int posX = DimensionInfos.FinalHeight / 2;
			NotifyBarDiscreteContextInfo ci = ContextInfoDefaults.GetContextInfo(info.Icon);
			bar.UniqueID = info.UniqueID;
			fillBarIconLeft(ci, ref posX, bar);
			fillBarText(ci, ref posX, bar, info);
			fillBarButton1(ref posX, bar, info, ci);
			fillBarButton2(ref posX, bar, info, ci);
			int rPosX = bar.Width - DimensionInfos.FinalHeight / 2;
			fillBarCloseRight(ci, ref rPosX, bar, info);
			fillBarRightLink(ci, ref rPosX, bar, info);
			fillBarRightButton(ref rPosX, bar, info, ci);
		}
		/// <summary>
		/// Also sets the bar's background from the icon type. The auto-sized icon is centred
		/// vertically; for example, a bar height of 40 and an icon height of 16 give Top 12.
		/// </summary>
		static void fillBarIconLeft(NotifyBarDiscreteContextInfo ci, ref int posX, GeneralNotifyBar bar) {
			bar.IntelligentBackgroundImage = ci.BackgroundImage;
			MySkinnedPictureBox pic = new MySkinnedPictureBox {
				SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize,
				Image = getIcon(bar),
				Left = posX,
				ImageColor = ci.IconColor
			};
			pic.Top = (DimensionInfos.FinalHeight - pic.Height) / 2;
			bar.Controls.Add(pic);
			posX += pic.Width + DimensionInfos.Distance;
		}
		/// <summary>
		/// Blank or whitespace-only text adds no label and leaves posX unchanged. The label is
		/// centred vertically, then raised by 3 pixels.
		/// </summary>
		static void fillBarText(NotifyBarDiscreteContextInfo ci, ref int posX, GeneralNotifyBar bar, NotifyBarContentInformation info) {
			string text = info.Text?.Trim();
			if (!string.IsNullOrEmpty(text)) {
				MyLabelControl lab = new MyLabelControl();
				lab.Text = text;
				lab.AutoSizeMode = LabelAutoSizeMode.Default;
				lab.ForeColor = ci.TextColor;
				lab.MyForeColor = ci.TextColor;
				// Must equal GeneralNotifyBar.TextTagValue, or Caption can no longer find this
				// label.
				lab.Tag = "TextTag4323408230948";
				lab.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
				lab.Appearance.Options.UseTextOptions = true;
				lab.Left = posX;
				lab.Top = (DimensionInfos.FinalHeight - lab.Height) / 2 - 3;
				bar.Controls.Add(lab);
				posX += lab.Width + DimensionInfos.Distance;
			}
		}
		/// <summary>
		/// Added only when both a handler and a non-empty title exist. IsPrimary chooses between
		/// the primary and secondary skin element and text colours. The height falls back to 32
		/// when the skin gives none.
		/// </summary>
		static void fillBarButton1(ref int posX, GeneralNotifyBar bar, NotifyBarContentInformation info, NotifyBarDiscreteContextInfo ci) {
			if (info.Button1Click != null && !string.IsNullOrEmpty(info.Button1Title)) {
				MyRuntimeFlexibleButton butt = new MyRuntimeFlexibleButton(info.Button1IsPrimary ? ci.ButtonSkinElementNamePrimary : ci.ButtonSkinElementNameSecondary, info.Button1IsPrimary ? ci.ButtonPrimaryNormalTextColor : ci.ButtonSecondaryNormalTextColor, info.Button1IsPrimary ? ci.ButtonPrimaryHoverTextColor : ci.ButtonSecondaryHoverTextColor, info.Button1IsPrimary) {
					UpperCase = true
				};
				butt.Text = info.Button1Title.Trim();
				butt.Height = ProducerSkinManager.Instance.Common?.ButtonHeightPixel ?? 32;
				// The handler can set WantCloseNotifyBar on the args to close the bar after the
				// click.
				butt.Click += (sender, e) => {
					NotifyBarButtonClickEventArgs args = new NotifyBarButtonClickEventArgs(info);
					info.Button1Click(bar, args);
					if (args.WantCloseNotifyBar) {
						CloseNotifyBar(bar);
					}
				};
				// Must run before Left is set and posX is advanced, because it can widen the
				// button.
				resizeButton(butt);
				butt.Left = posX;
				butt.Top = (DimensionInfos.FinalHeight - butt.Height) / 2;
				bar.Controls.Add(butt);
				posX = posX + butt.Width + DimensionInfos.DistanceSmall;
			}
		}
		/// <summary>
		/// Same as the first button, except the gap after it is Distance instead of DistanceSmall.
		/// </summary>
		static void fillBarButton2(ref int posX, GeneralNotifyBar bar, NotifyBarContentInformation info, NotifyBarDiscreteContextInfo ci) {
			if (info.Button2Click != null && !string.IsNullOrEmpty(info.Button2Title)) {
				MyRuntimeFlexibleButton butt = new MyRuntimeFlexibleButton(info.Button2IsPrimary ? ci.ButtonSkinElementNamePrimary : ci.ButtonSkinElementNameSecondary, info.Button2IsPrimary ? ci.ButtonPrimaryNormalTextColor : ci.ButtonSecondaryNormalTextColor, info.Button2IsPrimary ? ci.ButtonPrimaryHoverTextColor : ci.ButtonSecondaryHoverTextColor, info.Button2IsPrimary){
					UpperCase = true					
				};
				butt.Text = info.Button2Title.Trim();
				butt.Height = ProducerSkinManager.Instance.Common?.ButtonHeightPixel ?? 32;
				butt.Click += (sender, e) => {
					NotifyBarButtonClickEventArgs args = new NotifyBarButtonClickEventArgs(info);
					info.Button2Click(bar, args);
					if (args.WantCloseNotifyBar) {
						CloseNotifyBar(bar);
					}
				};
				resizeButton(butt);
				butt.Left = posX;
				butt.Top = (DimensionInfos.FinalHeight - butt.Height) / 2;
				bar.Controls.Add(butt);
				posX = posX + butt.Width + DimensionInfos.Distance;
			}
		}
		/// <summary>
		/// Anchored Top|Right so it keeps its distance from the right edge if the bar widens later.
		/// Enter, move and leave all re-check the real pointer position to swap between the normal
		/// and hover images.
		/// </summary>
		static void fillBarCloseRight(NotifyBarDiscreteContextInfo ci, ref int rPosX, GeneralNotifyBar bar, NotifyBarContentInformation info) {
			if (info.ShowCloseButton) {
				MySkinnedPictureBox pictureBox = new MySkinnedPictureBox {
					SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize,
					Image = getNormalCloseButton(bar),
					ImageColor = ci.CloseColor,
					Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right
				};
				pictureBox.MouseMove += (sender, e) => {
					checkCloseButtonMouse(bar, pictureBox);
				};
				pictureBox.MouseEnter += (sender, e) => {
					checkCloseButtonMouse(bar, pictureBox);
				};
				pictureBox.MouseLeave += (sender, e) => {
					checkCloseButtonMouse(bar, pictureBox);
				};
				pictureBox.MouseClick += (sender, e) => {
					CloseNotifyBar(bar);
				};
				pictureBox.Left = rPosX - pictureBox.Width;
				pictureBox.Top = (DimensionInfos.FinalHeight - pictureBox.Height) / 2;
				bar.Controls.Add(pictureBox);
				rPosX = pictureBox.Left - DimensionInfos.Distance;
			}
		}
		/// <summary>
		/// Placed to the left of the close button. Handled is set so the edit's own link handling
		/// is skipped and only RightLinkClick runs.
		/// </summary>
		static void fillBarRightLink(NotifyBarDiscreteContextInfo ci, ref int rPosX, GeneralNotifyBar bar, NotifyBarContentInformation info) {
			if (info.RightLinkClick != null && !string.IsNullOrEmpty(info.RightLinkTitle)) {
				MyColoredHyperLinkEdit lab = new MyColoredHyperLinkEdit();
				lab.Text = info.RightLinkTitle.Trim();
				lab.AllowAutoWidth = true;
				lab.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
				lab.ForeColor = ci.LinkColor;
				lab.Height = lab.CalcMinHeight();
				lab.Properties.Appearance.Options.UseTextOptions = true;
				lab.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
				lab.OpenLink += (_, e) => {
					e.Handled = true;
					NotifyBarButtonClickEventArgs args = new NotifyBarButtonClickEventArgs(info);
					info.RightLinkClick(bar, args);
					if (args.WantCloseNotifyBar) {
						CloseNotifyBar(bar);
					}
				};
				lab.Left = rPosX - lab.Width;
				lab.Top = (DimensionInfos.FinalHeight - lab.Height) / 2;
				bar.Controls.Add(lab);
				rPosX = lab.Left - DimensionInfos.DistanceSmall;
			}
		}
		/// <summary>
		/// The leftmost of the right-hand controls, built like the left buttons but anchored
		/// Top|Right.
		/// </summary>
		static void fillBarRightButton(ref int rPosX, GeneralNotifyBar bar, NotifyBarContentInformation info, NotifyBarDiscreteContextInfo ci) {
			if (info.RightButtonClick != null && !string.IsNullOrEmpty(info.RightButtonTitle)) {
				MyRuntimeFlexibleButton butt = new MyRuntimeFlexibleButton(info.ButtonRightIsPrimary ? ci.ButtonSkinElementNamePrimary : ci.ButtonSkinElementNameSecondary, info.ButtonRightIsPrimary ? ci.ButtonPrimaryNormalTextColor : ci.ButtonSecondaryNormalTextColor, info.ButtonRightIsPrimary ? ci.ButtonPrimaryHoverTextColor : ci.ButtonSecondaryHoverTextColor, info.ButtonRightIsPrimary) {
					UpperCase = true
				};
				butt.Anchor= System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
				butt.Text = info.RightButtonTitle.Trim();
				butt.Height = ProducerSkinManager.Instance.Common?.ButtonHeightPixel ?? 32;
				butt.Click += (sender, e) => {
					NotifyBarButtonClickEventArgs args = new NotifyBarButtonClickEventArgs(info);
					info.RightButtonClick(bar, args);
					if (args.WantCloseNotifyBar) {
						CloseNotifyBar(bar);
					}
				};
				resizeButton(butt);
				butt.Left = rPosX - butt.Width;
				butt.Top = (DimensionInfos.FinalHeight - butt.Height) / 2;
				bar.Controls.Add(butt);
				rPosX = butt.Left - DimensionInfos.DistanceSmall;
			}
		}
		/// <summary>
		/// Tests the actual pointer position instead of trusting the event type, so one method
		/// serves enter, move and leave.
		/// </summary>
		static void checkCloseButtonMouse(GeneralNotifyBar bar, MySkinnedPictureBox pictureBox) {
			if (isMouseOver(pictureBox)) {
				pictureBox.Image = getHoverCloseButton(bar);
				pictureBox.Cursor = Cursors.Hand;
			} else {
				pictureBox.Image = getNormalCloseButton(bar);
				pictureBox.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Only ever widens, so the text gets half the button height as padding on each side.
		/// Example: height 32 gives 16 per side; with text 80 wide and width 75, 75 - 32 - 80 &lt;
		/// 0, so the width becomes 112.
		/// </summary>
		static void resizeButton(Control button) {
			if (button.Visible) {
				using (Graphics g = button.CreateGraphics()) {
					SizeF stringSize = g.MeasureString(button.Text, ProducerSkinManager.Instance.Common?.DialogNormalControlFont);
					double dPadding = button.Height * 0.5;
					if (button.Width - 2 * dPadding - (double)stringSize.Width < 0.0) {
						button.Width = (int)(stringSize.Width + 2 * dPadding);
					}
				}
			}
		}
		/// <summary>
		/// Converts the screen pointer position to client coordinates and tests a 1x1 rectangle
		/// there against the client area.
		/// </summary>
		static bool isMouseOver(Control pictureBox) {
			Point p = pictureBox.PointToClient(Control.MousePosition);
			return pictureBox.ClientRectangle.IntersectsWith(new Rectangle(p, new Size(1, 1)));
		}
		/// <summary>
		/// Public entry point for every close; null is ignored. The logged Text is always empty,
		/// because GeneralNotifyBar returns an empty Text.
		/// </summary>
		public static void CloseNotifyBar(GeneralNotifyBar bar) {
			if(bar != null) {
                Log.Current.Info($"Schließe NotifyBar '{bar.Caption}', '{bar.Text}'.");
				unPositionBar(bar, bar.LocationInformation);
			}
		}
	}
}
