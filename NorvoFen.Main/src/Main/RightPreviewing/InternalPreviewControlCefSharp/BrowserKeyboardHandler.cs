using System;
using System.Windows.Forms;
using CefSharp;
using EltaTor.Logging;
using CefEventFlags = CefSharp.CefEventFlags;
using CefWindowsKeys = CefSharp.CefWindowsKeys;
using IKeyboardHandler = CefSharp.IKeyboardHandler;
using IWebBrowser = CefSharp.IWebBrowser;
using KeyType = CefSharp.KeyType;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp
{
	/// <summary>
	/// Handles performing keyboard actions in the browser.
	/// </summary>
	/// <seealso cref="CefSharp.IKeyboardHandler" />
	public class BrowserKeyboardHandler : IKeyboardHandler
	{
		public PreviewInlineEditingCefUserControl Owner { get; }

		private const int WmKeyDown    = 0x0100;
		private const int WmKeyUp      = 0x0101;
		private const int WmChar       = 0x0102;
		private const int WmSysKeyDown = 0x0104;
		private const int WmSysKeyUp   = 0x0105;
		private const int WmSysChar    = 0x0106;

		/// <summary>
		/// Initializes a new instance of the <see cref="BrowserKeyboardHandler"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		public BrowserKeyboardHandler(PreviewInlineEditingCefUserControl owner)
		{
			Owner = owner;
		}



		/// <summary>
		/// Called before a keyboard event is sent to the renderer.
		/// </summary>
		/// <param name="browser">The browser object.</param>
		/// <param name="type">The type of keyboard event.</param>
		/// <param name="windowsKeyCode">The Windows key code for the event.</param>
		/// <param name="nativeKeyCode">The native key code for the event.</param>
		/// <param name="modifiers">The state of the modifier keys.</param>
		/// <param name="isSystemKey">Flag indicating whether the event is a system key.</param>
		/// <param name="isKeyboardShortcut">IMPORTANT: On Windows, CEF cannot distinguish
		/// between key down messages that originate from a key press from those that originate duing
		/// message pre-translate. CustomKeyboardHandler provides an easy way to register
		/// which keyboard messages are part of message pre-translate (to execute in the handler)
		/// and which ones are part of a keypress (don't send to the handler)</param>
		/// <returns>A return value of true will exit KeyPress.</returns>
		public bool OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode,
								  CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
		{
			// Defaults to not handled, so CEF passes the key on to the page.
			var result = false;

			try
			{
				// Reset first, so every early return reports the key as not a shortcut.
				isKeyboardShortcut = false;

				// Tatsächlich Bugfix für Tab.
				// Tastaturhoheit im Branding
				// Cursor-Tasten im Branding werden zur Element-Navigation benutzt

				if (windowsKeyCode == (int)CefWindowsKeys.VKTAB ||
					windowsKeyCode == (int)CefWindowsKeys.VKLEFT ||
					windowsKeyCode == (int)CefWindowsKeys.VKRIGHT ||
					windowsKeyCode == (int)CefWindowsKeys.VKUP ||
					windowsKeyCode == (int)CefWindowsKeys.VKDOWN)
				{
					return false;
				}

				//Note: On Windows, this method will only be called form the browser's message
				//      pre-translate. If the message is wanted in the app (e.g. accelerators),
				//      application on pre-translate and send the key message by yourself.
				var winControl = browserControl as Control;

				// Maps the CEF key type to the matching Win32 message, with the Sys variant for
				// Alt combinations; an unknown type gives 0.
				var msgType = type switch
							  {
								  KeyType.RawKeyDown => isSystemKey
															? BrowserKeyboardHandler.WmSysKeyDown
															: BrowserKeyboardHandler.WmKeyDown,
								  KeyType.KeyUp => isSystemKey
													   ? BrowserKeyboardHandler.WmSysKeyUp
													   : BrowserKeyboardHandler.WmKeyUp,
								  KeyType.Char => isSystemKey
													  ? BrowserKeyboardHandler.WmSysChar
													  : BrowserKeyboardHandler.WmChar,
								  _ => 0
							  };

				// If Invoke fails or the control is missing, the state stays MessageNotNeeded and
				// the key goes to the page.
				var state = PreProcessControlState.MessageNotNeeded;

				// Invoke runs on the UI thread and blocks, so state has been set by the time the
				// switch below reads it.
				winControl?.Invoke(new Action(() =>
											  {
												  try
												  {
													  var message = new Message
																	{
																		HWnd   = winControl.Handle,
																		Msg    = msgType,
																		WParam = new IntPtr(windowsKeyCode),
																		LParam = new IntPtr(nativeKeyCode)
																	};


													  // Application message filters get the key first;
													  // only if none handles it does the control's own
													  // preprocessing run.
													  var ret = Application.FilterMessage(ref message);
													  state = ret ? PreProcessControlState.MessageProcessed : winControl.PreProcessControlMessage(ref message);
												  }
												  catch (Exception ex)
												  {
													  LogCentral.Current.Warn(ex, "Fehler in 'OnPreKeyEvent'. Ignoriere (3).");
												  }
											  }));


				// Any other state leaves both result and isKeyboardShortcut false.
				switch (state)
				{
					case PreProcessControlState.MessageNeeded:
						//Forward key event to application.
						isKeyboardShortcut = true;
						break;

					case PreProcessControlState.MessageProcessed:
						//MsgPreProcess will pre-translate the key message rather than the CRT 
						//message loop. In this case the message is both pre-processed, dispatched, 
						//and processed (e.g. any registered accelerator keys are executed)
						//eat the key event to prevent duplicate event have sent to the renderer.
						result = true;
						break;
				}
			}
			catch (Exception ex)
			{
				LogCentral.Current.Warn(ex, "Fehler in 'OnPreKeyEvent'. Ignoriere (4).");
				// On any failure the key goes to the page instead of being swallowed.
				return false;
			}

			return result;
		}

		/// <summary>
		/// Called after the render process' native event handler for a key event completes.
		/// </summary>
		/// <param name="browser">the browser object.</param>
		/// <param name="type">the type of keyboard event.</param>
		/// <param name="windowsKeyCode">the Windows key code for the event.</param>
		/// <param name="nativeKeyCode">the native key code for the event.</param>
		/// <param name="modifiers">the state of the modifier keys.</param>
		/// <param name="isSystemKey">
		/// flag indicating whether the event is a system key.
		/// </param>
		/// <returns>
		/// A return value of true will stop further processing of the event.
		/// </returns>
		public bool OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers,
							   bool isSystemKey)
		{
			// Never handles keys after rendering.
			return false;
		}
	}
}
