/*
 * A WinForms panel that hosts a Chromium syntax editor page and exposes the page's text as this
 * control's value. Three readiness steps must all be done before any script call: initialize has
 * run, the browser reports it is initialized, and the page calls back through HandleInitialized.
 * Until then, text and language assignments are only buffered. checkHandlePreInitText replays the
 * buffers after each of the three steps, so the steps may arrive in any order. Writing text sets a
 * new baseline, and HandleTextChanged compares the page's reported text against it to decide
 * IsModified.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Newtonsoft.Json;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowser;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor.EditorBrowserScriptCommunication;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor;

public class BrowserBasedSyntaxColoringEditor : HtmlEditorHolderPanel, IModifyAware, IGetSetValue
{
	private bool _isModified;
	/// <summary>
	/// Baseline for HandleTextChanged; it stays null until the first text assignment made while the
	/// editor is ready.
	/// </summary>
	private string _initialText;

	#region Components

	private IContainer components = null;

	#endregion

	public BrowserBasedSyntaxColoringEditor()
	{
		InitializeComponent();
	}

	protected override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		// The browser is built only at run time and only once a handle exists, because initialize
		// needs FindForm and a parent to add the browser to.
		if (!DesignModeHelper.IsDesignMode)
		{
			initialize();
		}
	}

	private bool _isInitialized = false;
	private bool _editorInitialized;

	private void initialize()
	{
		// A handle can be created more than once, and this guard keeps a second browser from being
		// created and bound.
		if (_isInitialized)
		{
			return;
		}

		var parentForm = FindForm();
		BrowserInfo = SyntaxEditorBrowserHelper.CreateAndBind(this, parentForm, this, false);

		// This handler runs alongside the one CreateAndBind registers, and it also replays any
		// text or language buffered before the browser was ready.
		BrowserInfo.Browser.IsBrowserInitializedChanged += (a, b) =>
		{
			BrowserInfo.IsBrowserInitialized = true;
			checkHandlePreInitText();
		};

		SyntaxEditorBrowserHelper.BindDevToolsF12(this, parentForm);

		if (parentForm != null)
		{
			parentForm.KeyPreview = true;
		}

		// The flag must be set before the replay, or every buffered value would just be buffered
		// again.
		_isInitialized = true;
		checkHandlePreInitText();
	}

	private string _preInitText;
	private string _preInitSyntaxLanguage;

	public string SyntaxLanguage
	{
		set
		{
			// Before the browser and the page are ready, the language is just buffered.
			if (_isInitialized && BrowserInfo.IsBrowserInitialized && _editorInitialized)
			{
				// A null language is sent as an empty string; an empty value buffered before
				// readiness is never replayed, because checkHandlePreInitText skips empty buffers.
				string jsonParameters = JsonConvert.SerializeObject(new { syntaxLanguage = value ?? string.Empty });

				var scriptCommunicator = new SyntaxEditorGetSetScriptCommunicator(this);
				scriptCommunicator.CallScriptProcedure("setSyntaxLanguage", jsonParameters);
			}
			else
			{
				_preInitSyntaxLanguage = value ?? string.Empty;
			}
		}
	}

	#region IModifyAware implementation

	bool IModifyAware.IsModified
	{
		get
		{
			return _isModified;
		}
		set
		{
			_isModified = value;
		}
	}

	#endregion

	#region IGetSetControlValue implementation

	object IGetSetValue.ControlValue
	{
		get
		{
			object result;
			if (_isInitialized && BrowserInfo.IsBrowserInitialized && _editorInitialized)
			{
				// If the page is not ready inside the communicator, CallScriptFunction returns an
				// empty string; a null result becomes empty below.
				var resultText = string.Empty;

				BackgroundWorkerLongProgressGuiParameters guiParameters = new BackgroundWorkerLongProgressGuiParameters();
				guiParameters.OwnerForm = this;
				guiParameters.Worker = (a, b) =>
				{
					var scriptCommunicator = new SyntaxEditorGetSetScriptCommunicator(this);
					resultText = scriptCommunicator.CallScriptFunction("getText", "{}");
				};
				guiParameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
				guiParameters.UseWaitCursor = false;
				guiParameters.Text = "Ermittle Text…";
				// The using block has no body; the text is read from the variable the worker
				// assigns once the progress GUI has been disposed.
				using (new BackgroundWorkerLongProgressGui(guiParameters))
				{
				}

				result = resultText ?? string.Empty;
			}
			else
			{
				result = _preInitText ?? string.Empty;
			}

			return result;
		}
		set
		{
			if (_isInitialized && BrowserInfo.IsBrowserInitialized && _editorInitialized)
			{
				// The baseline and the flag are reset before setText, so the textChanged callback
				// that follows compares against the new text.
				_initialText = value?.ToString() ?? string.Empty;
				((IModifyAware)this).IsModified = false;

				string jsonParameters = JsonConvert.SerializeObject(new { text = value?.ToString() ?? string.Empty });

				var scriptCommunicator = new SyntaxEditorGetSetScriptCommunicator(this);
				scriptCommunicator.CallScriptProcedure("setText", jsonParameters);
			}
			else
			{
				// A later assignment made before readiness overwrites an earlier one; only the
				// last is replayed.
				_preInitText = value?.ToString() ?? string.Empty;
			}
		}
	}

	#endregion

	public override string Text
	{
		get
		{
			// Reading Text goes through ControlValue, so once the editor is ready each read runs a
			// getText script call.
			return ((IGetSetValue)this).ControlValue?.ToString() ?? string.Empty;
		}
		set
		{
			((IGetSetValue)this).ControlValue = value ?? string.Empty;
		}
	}

	internal SyntaxEditorBrowserInstanceInformation BrowserInfo { get; private set; }

	public void HandleTextChanged(string text)
	{
		// For example, with a baseline of "a", a reported "ab" sets the flag and a reported "a"
		// clears it again.
		_isModified = !string.Equals(text, _initialText);
	}

	public void HandleInitialized()
	{
		_editorInitialized = true;
		checkHandlePreInitText();
	}

	private void checkHandlePreInitText()
	{
		if (!string.IsNullOrEmpty(_preInitText))
		{
			// The buffer is cleared before the assignment, so a later replay cannot send it again;
			// if the editor is still not ready, the setter just buffers it once more.
			string preInitText = _preInitText;
			_preInitText = null;
			((IGetSetValue)this).ControlValue = preInitText;
		}

		if (!string.IsNullOrEmpty(_preInitSyntaxLanguage))
		{
			string preInitSyntaxLanguage = _preInitSyntaxLanguage;
			_preInitSyntaxLanguage = null;
			SyntaxLanguage = preInitSyntaxLanguage;
		}
	}

	#region Dispose

	/// <summary>
	/// Verwendete Ressourcen bereinigen.
	/// </summary>
	/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#endregion

	#region Windows Form Designer generated code

	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
		SuspendLayout();

		// 
		// ImageSelectionFromUnsplashControl
		// 
		Name = "ImageSelectionFromUnsplashControl";
		Size = new Size(480, 410);
		ResumeLayout(false);
	}

	#endregion
}
