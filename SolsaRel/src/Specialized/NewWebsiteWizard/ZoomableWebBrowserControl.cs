/*
 * Adds zooming to the WebBrowser control through a late-bound call on its ActiveX instance. After
 * each document loads, it injects and runs a script that blocks text selection and dragging.
 * SafeInvokeScript calls page functions and traces any failure instead of throwing.
 * GetValueFromScript and SetValueFromScript turn key/value requests into the ScriptValueGet and
 * ScriptValueSet events, carried by the two event argument classes here.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard
{
	[DebuggerDisplay("Key = \"{_key}\", value = \"{_value}\"")]
	public class ScriptValueGetEventArgs : EventArgs
	{
		public ScriptValueGetEventArgs(string key)
		{
			_key = key;
		}

		private readonly string _key;
		public string Key
		{
			get { return _key; }
		}

		/// <summary>
		/// Filled in by a ScriptValueGet handler; it stays null when no handler sets it.
		/// </summary>
		public string Value { get; set; }
	}

	[DebuggerDisplay("Key = \"{_key}\", value = \"{_value}\"")]
	public class ScriptValueSetEventArgs : EventArgs
	{
		public ScriptValueSetEventArgs(string key, string value)
		{
			_key = key;
			_value = value;
		}

		private readonly string _key;
		public string Key
		{
			get { return _key; }
		}

		private readonly string _value;
		public string Value
		{
			get { return _value; }
		}
	}

	/// <summary>
	/// 	Enhanced version of <see cref="WebBrowser"/> that supports zooming and disables
	/// 	selection and dragging in loaded documents.
	/// </summary>
	public class ZoomableWebBrowserControl : WebBrowser
	{

		#region Functions

		/// <summary>
		/// Zooms the page by a certain factor
		/// </summary>
		/// <param name="percentage">the factor in percent.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="percentage"/> is less than 10 or more than 1000</exception>
		public void Zoom(int percentage)
		{
			// Accepts 10 to 1000 inclusive.
			if (percentage < 10)
				throw new ArgumentOutOfRangeException("percentage");

			if (percentage > 1000)
				throw new ArgumentOutOfRangeException("percentage");

			// Calls ExecWB by late binding on the ActiveX instance, passing the percentage as both
			// the input and the output argument; the instance must already exist.
			Type type = ActiveXInstance.GetType();
			object zoom = percentage;
			type.InvokeMember("ExecWB", BindingFlags.InvokeMethod, null, ActiveXInstance,
				new object[] { 63, 2, zoom, zoom });
		}
		#endregion

		#region Overridings

		protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
		{
			base.OnDocumentCompleted(e);

			// Disable selection and dragging...
			var doc = Document;
			if (doc != null)
			{
				// Pages without a head element get no script, so selection stays possible there.
				var heads = doc.GetElementsByTagName("head");
				if (heads.Count > 0)
				{
					var scriptEl = doc.CreateElement("script");
					if (scriptEl != null)
					{
						// The HtmlElement wrapper has no setter for script text, so the DOM
						// element is cast to the IDispatch interface declared below.
						var element = (IHTMLScriptElement)scriptEl.DomElement;
						element.text = @"function disableSelection()
							{ 
								document.body.onselectstart=function() { return false; }; 
								document.body.ondragstart=function() { return false; };

								// No border on Windows XP.
								document.body.style.border = '0px !important';
							}";
						// The script must be appended before InvokeScript, or disableSelection
						// would not yet be defined.
						heads[0].AppendChild(scriptEl);
						doc.InvokeScript("disableSelection");
					}
				}
			}
		}

		/// <summary>
		/// Does nothing when no document is loaded; any exception from the script call is traced
		/// and dropped.
		/// </summary>
		public void SafeInvokeScript(string functionName, params object[] parameters)
		{
			var doc = Document;
			if (doc != null)
			{
				try
				{
					doc.InvokeScript(functionName, parameters);
				}
				catch (Exception ex)
				{
					Trace.TraceError(string.Format("Ignoring exception '{0}' while safely invoking script function '{1}'.", ex.Message, functionName));
				}
			}
		}

		/// <summary>
		/// Returns null when no ScriptValueGet handler is attached or no handler sets Value.
		/// </summary>
		public virtual string GetValueFromScript(string key)
		{
			var eventArgs = new ScriptValueGetEventArgs(key);
			OnScriptValueGet(eventArgs);
			return eventArgs.Value;
		}

		public virtual void SetValueFromScript(string key, string value)
		{
			var eventArgs = new ScriptValueSetEventArgs(key, value);
			OnScriptValueSet(eventArgs);
		}

		public event EventHandler<ScriptValueGetEventArgs> ScriptValueGet;
		public event EventHandler<ScriptValueSetEventArgs> ScriptValueSet;

		protected virtual void OnScriptValueGet(ScriptValueGetEventArgs args)
		{
			if (ScriptValueGet != null)
			{
				ScriptValueGet(this, args);
			}
		}
		protected virtual void OnScriptValueSet(ScriptValueSetEventArgs args)
		{
			if (ScriptValueSet != null)
			{
				ScriptValueSet(this, args);
			}
		}
		#endregion

		#region Windows COM Interface 'mini-declarations'

		/// <summary>
		/// Dispatch-only interface that exposes the script element's text property under DispId
		/// 1006.
		/// </summary>
		[System.Runtime.InteropServices.ComImport,
		System.Runtime.InteropServices.ComVisible(true),
		System.Runtime.InteropServices.InterfaceType(
		System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch),
		System.Runtime.InteropServices.TypeLibType(
		System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
		System.Runtime.InteropServices.Guid("3050f28b-98b5-11cf-bb82-00aa00bdce0b")]
		interface IHTMLScriptElement
		{
			[System.Runtime.InteropServices.DispId(1006)]
			string text
			{
				[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
				get;
				set;
			}
		}

		#endregion
	}
}
