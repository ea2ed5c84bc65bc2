/*
 * Runs a two-page modal wizard. The first page holds a build configuration control. After the user
 * starts, the second page shows a progress bar, a status label and a log while a render engine,
 * and in the publish-only mode a publish engine, work in the background. The form registers itself
 * as the global GUI services and log target and gets progress, page-count and log callbacks from
 * the engines through an AsyncRenderGuiBinder. processCore walks the stage machine given by
 * nextStage: it starts each background step and returns, and each completion goes through
 * handleAfterProcessing, which advances the stage and re-enters processCore or finishes with a
 * BuildResult. Initialize must be called before the form loads, and the global registrations are
 * cleared when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.WinForms;
using EltaTor.WinForms.Persistance;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.Normal;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Common;
using NorvoFen.Main.BuildPublish.GuiBinding;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Shop.Validation;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Logging;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.BuildPublish;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Gui;
using NorvoFen.RuntimeBusinessLogic.Persistance;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental.FreewareVersionNotices;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.BuildPublish.Extended
{
  public class WizardExtendedBuildPublishWebsiteForm :
    DevExpressXtraFormBase,
    IRenderGui,
    IProgressLogTarget,
    ILogTarget,
    IExceptionHandler,
    IGuiServices,
    IWizardUserControlOwner,
    IPublishEvents
  {
    /// <summary>
    /// When true, the label shows the progress text followed by the number of elements left;
    /// SetCompleteProgressText switches it to the bare text.
    /// </summary>
    private bool _isPartitialProgressText = true;
    /// <summary>
    /// Stays None until the run ends in handleAfterProcessing, which sets Success first and may
    /// then lower it to Warnings, Errors or WarningsAndErrors.
    /// </summary>
    private BuildResult _result = BuildResult.None;
    /// <summary>
    /// A new binder is created on each pass of processCore's loop, and the engines, Cancelable and
    /// the stop button all use the latest one.
    /// </summary>
    private AsyncRenderGuiBinder _async = null;
    /// <summary>
    /// Filled by renderEngine_PublishJobsAdded during the build stage; in the publish-only mode its
    /// contents become the publish job set.
    /// </summary>
    private List<PublishFileOperationJobInfo> _collectedPublishJobsFromRendering = null;
    /// <summary>
    /// Count of pages reported through IncPage, clamped to the progress bar range and reset to zero
    /// whenever PageCount is set.
    /// </summary>
    private int _currentElementIndex;
    private int _elementCount;
    private bool _isRunning;
    private IProgressLogTargetUser _logTargetUser;
    private string _progressText;
    private PublishEngineManager _publishEngine;
    private RenderEngine _renderEngine;
    private WizardPageBuildConfigureControl _wizardPageBuildConfiguration = null;
    /// <summary>
    /// Starts at Inital; only processCore and handleAfterProcessing change it, and always to
    /// nextStage.
    /// </summary>
    private BuildPublishStage currentStage { get; set; } = BuildPublishStage.Inital;

    public WizardExtendedBuildPublishWebsiteForm()
    {
      InitializeComponent();
      // Outside design mode the form becomes the global services and log target; freeResources
      // undoes both assignments.
      if (!DesignModeHelper.IsDesignMode)
      {
        GuiAbstractor.Current.Services = this;
        GuiAbstractor.Current.LogTarget = this;
      }
    }

    public BuildResult Result => _result;
    /// <summary>
    /// Finished maps to itself, so this turns false once the run is done, or earlier when the mode
    /// goes straight from FinishedBuilding to Finished.
    /// </summary>
    public bool HasNextStage => (nextStage != BuildPublishStage.Finished);

    private BuildPublishMode buildPublishMode
    {
      // The mode comes from which parameter sets are assigned: only BuildParameters gives
      // BuildAndPublish, both give PublishOnly, and any other combination, including
      // PublishParameters alone, throws.
      get
      {
        if (BuildParameters != null && PublishParameters == null)
          return BuildPublishMode.BuildAndPublish;

        if (BuildParameters != null && PublishParameters != null)
          return BuildPublishMode.PublishOnly;

        throw new InvalidOperationException("BuildPublishMode not detectable/undefined.");
      }
    }

    #region Next stage handling

    /// <summary>
    /// In PublishOnly the stages run Inital, Building, FinishedBuilding, Publishing,
    /// FinishedPublishing, Finished. In BuildAndPublish the chain goes from FinishedBuilding
    /// straight to Finished, so no publish step runs. Both modes enter Building from Inital.
    /// </summary>
    private BuildPublishStage nextStage
    {
      get
      {
        switch (currentStage)
        {
          case BuildPublishStage.Inital:
            switch (buildPublishMode)
            {
              case BuildPublishMode.BuildAndPublish:
                return BuildPublishStage.Building;

              case BuildPublishMode.PublishOnly:
                return BuildPublishStage.Building;

              default:
                throw new InvalidOperationException(string.Format("Unexpected build/publish mode „{0}“.", buildPublishMode));
            }

          case BuildPublishStage.Building:
            return BuildPublishStage.FinishedBuilding;

          case BuildPublishStage.FinishedBuilding:
            switch (buildPublishMode)
            {
              case BuildPublishMode.BuildAndPublish:
                return BuildPublishStage.Finished;

              case BuildPublishMode.PublishOnly:
                return BuildPublishStage.Publishing;

              default:
                throw new InvalidOperationException(string.Format("Unexpected build/publish mode „{0}“.", buildPublishMode));
            }

          case BuildPublishStage.Publishing:
            return BuildPublishStage.FinishedPublishing;

          case BuildPublishStage.FinishedPublishing:
            return BuildPublishStage.Finished;

          case BuildPublishStage.Finished:
            return BuildPublishStage.Finished;

          default:
            throw new InvalidOperationException(string.Format("Unexpected build/publish stage „{0}“.", currentStage));
        }
      }
    }

    #endregion

    #region Tab Page Detection

    private bool isFirstPageVisible => tabControlPanel1.Visible;
    private bool isSecondPageVisible => tabControlPanel2.Visible;

    #endregion

    #region Enabling/Disabling UI

    private bool isRunning
    {
      get => _isRunning;

      // Becoming running while cancellation is allowed turns the start button into an enabled stop
      // button. Every other change, including going back to not running, hides the button.
      // Assigning the current value does nothing, not even a UI refresh.
      set
      {
        if (_isRunning == value)
          return;

        _isRunning = value;
        if (_isRunning && BuildOrPublishParameters.UserCanCancel)
        {
          buttonStartStop.Text = Resources.Str_UIHelper_ButtonStartStopTextStop;
          buttonStartStop.Enabled = true;
        }
        else
        {
          buttonStartStop.Visible = false;
        }
        PerformUpdateUI();
      }
    }

    #endregion

    #region IWizardPageOwner

    public IMessageBoxProvider MessageBoxProvider => MainHost.Instance;

    public IBuildPublishParameterInfo BuildOrPublishParameters
    {
      get
      {
        // In the publish-only mode both sets exist, so BuildParameters wins and its UserCanCancel
        // is the one that counts.
        var result = (IBuildPublishParameterInfo) BuildParameters ?? PublishParameters;

        if (result == null)
          throw new NullReferenceException();

        return result;
      }
    }

    #endregion

    #region Gui Delegating

    /// <summary>
    /// Exceptions passed here take the same path as host-reported ones, so they are logged and
    /// switch the form to its error look.
    /// </summary>
    void IExceptionHandler.ShowException(Exception exception)
    {
      CurrentExceptionOccurred(this, new ExceptionOccurredEventArgs(exception));
    }

    IExceptionHandler IGuiServices.ExceptionHandler => this;

    void IGuiServices.CheckAsyncStopProcessing()
    {
    }

    void IPublishEvents.OnPublishing(PublishingEventArgs args)
    {
      PerformUpdateUI();
    }

    void IPublishEvents.OnPublished(PublishedEventArgs args)
    {
      PerformUpdateUI();
    }

    int IRenderGui.PageCount
    {
      // Resets the counter and sets the bar range. A negative count gives a maximum of zero, and
      // the label then shows zero left because updateProgressTextInfo floors the remainder at
      // zero.
      set
      {
        _elementCount = value;
        _currentElementIndex = 0;
        progressBar.Properties.Minimum = 0;
        progressBar.Properties.Maximum = Math.Max(0, value);

        updateProgressTextInfo();
      }
    }

    void IPublishEvents.NotifyUploaded(long fileSize, TimeSpan duration)
    {
    }

    void IRenderGui.NotifyUploaded(long fileSize, TimeSpan duration)
    {
    }

    void IRenderGui.IncPage()
    {
      // Without progress text the label is cleared and the counter does not advance, so pages
      // reported in that state are not counted.
      if (string.IsNullOrEmpty(_progressText))
      {
        progressLabel.Text = string.Empty;
        return;
      }

      _currentElementIndex += 1;

      // Clamp example: after PageCount is set to 3, a fourth IncPage makes the index 4, which is
      // held at the maximum 3, so the label shows 0 left.
      if (_currentElementIndex < progressBar.Properties.Minimum)
      {
        _currentElementIndex = progressBar.Properties.Minimum;
      }

      if (_currentElementIndex > progressBar.Properties.Maximum)
      {
        _currentElementIndex = progressBar.Properties.Maximum;
      }

      progressBar.EditValue = _currentElementIndex;

      updateProgressTextInfo();
    }

    /// <summary>
    /// Null until processCore creates the first binder.
    /// </summary>
    public Cancelable Cancelable => _async?.Cancelable;

    void IProgressLogTarget.CheckAsyncStopProcessing()
    {
    }

    void IProgressLogTarget.SetProgressText(string text)
    {
      _isPartitialProgressText = true;
      // Trimming requires a non-null text; the count of remaining elements is appended later by
      // updateProgressTextInfo.
      _progressText = text.Trim();

      updateProgressTextInfo();
    }

    void IProgressLogTarget.SetCompleteProgressText(string text)
    {
      // The complete text replaces the whole label, with no remaining-element count.
      _isPartitialProgressText = false;
      _progressText = text.Trim();

      updateProgressTextInfo();
    }

    IProgressLogTargetUser IProgressLogTarget.User
    {
      // handleAfterProcessing reads KeepOutputWindowOpenAtEnd from this user to decide whether a
      // clean run closes the form.
      get => _logTargetUser;
      set => _logTargetUser = value;
    }

    void ILogTarget.Log(string text)
    {
      // Each ILogTarget member forwards to the embedded logging control, whose error and warning
      // state later decides the BuildResult.
      loggingControl.LoggingControl.Log(text);
    }

    void ILogTarget.Log(LogLevel level, string text)
    {
      loggingControl.LoggingControl.Log(level, text);
    }

    void ILogTarget.LogError(string text)
    {
      loggingControl.LoggingControl.LogError(text);
    }

    void ILogTarget.LogError(LogLevel level, string text)
    {
      loggingControl.LoggingControl.LogError(level, text);
    }

    void ILogTarget.LogWarning(string text)
    {
      loggingControl.LoggingControl.LogWarning(text);
    }

    void ILogTarget.LogWarning(LogLevel level, string text)
    {
      loggingControl.LoggingControl.LogWarning(level, text);
    }

    void ILogTarget.WriteLogToFile()
    {
      loggingControl.LoggingControl.WriteLogToFile();
    }

    string ILogTarget.GetPrevLogMessage(LogLevel level)
    {
      return loggingControl.LoggingControl.GetPrevLogMessage(level);
    }

    bool ILogTarget.AutoBreak
    {
      set => loggingControl.LoggingControl.AutoBreak = value;
    }

    public DevExpress.XtraEditors.SimpleButton StartButton => buttonStartStop;
    public DevExpress.XtraEditors.SimpleButton CloseButton => buttonClose;

    #endregion

    public BuildParameterInfo BuildParameters { get; private set; }
    public PublishParameterInfo PublishParameters { get; private set; }

    #region Initializing

    public void Initialize(BuildParameterInfo buildParameters, PublishParameterInfo publishParameters)
    {
      // Assigning both sets selects the publish-only mode; the window title is left as designed.
      BuildParameters = buildParameters;
      PublishParameters = publishParameters;
    }

    public void Initialize(BuildParameterInfo buildParameters)
    {
      // Assigning only BuildParameters selects the BuildAndPublish mode.
      BuildParameters = buildParameters;
      Text = Resources.Str_UIBuildPublish_BuildWebsite;
    }

    public void Initialize(PublishParameterInfo publishParameters)
    {
      PublishParameters = publishParameters;
      Text = Resources.Str_UIBuildPublish_PublishWebsite;
    }

    #endregion

    #region Ctor/Dtor

    /// <summary>
    /// The finalizer also clears the global registrations while they still refer to this form, in
    /// case the form is collected without a normal close.
    /// </summary>
    ~WizardExtendedBuildPublishWebsiteForm()
    {
      // The ownership check keeps another form's registrations in place when this one is
      // finalized.
      if (ReferenceEquals(GuiAbstractor.Current.Services, this) && ReferenceEquals(GuiAbstractor.Current.LogTarget, this))
        freeResources();
    }

    #endregion

    #region DoUpdateUI

    public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
    {
      // Skips the refresh in design mode, while the host is exiting, or when the update controller
      // declines this update.
      if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
        return;

      base.DoUpdateUI(information);
      // On the first page only the configuration control is refreshed. On the second page the
      // Close button is enabled only while nothing runs.
      if (isFirstPageVisible)
      {
        switch (buildPublishMode)
        {
          case BuildPublishMode.BuildAndPublish:
            _wizardPageBuildConfiguration.PerformUpdateUI();
            break;

          case BuildPublishMode.PublishOnly:
            _wizardPageBuildConfiguration.PerformUpdateUI();
            break;

          default:
            throw new InvalidOperationException(string.Format("Unknown mode „{0}“.", buildPublishMode));
        }
      }
      else
      {
        if (!isSecondPageVisible) throw new ZpMainException("Second wizard page must be visible.");
        buttonClose.Enabled = !_isRunning;
      }
    }

    #endregion

    public DialogResult ShowDialog(Control owner)
    {
      var canceled = false;
      // The waiting window below offers cancellation only when the parameters allow the user to
      // cancel.
      var cancellation = BuildOrPublishParameters.UserCanCancel
        ? ProgressCancellationMode.TryCancel
        : ProgressCancellationMode.Disabled;

      // Pending thread-pool work must finish before the wizard opens; a progress window waits for
      // it.
      if (!ThreadPoolManager.Instance.IsIdle)
      {
        var @params = new BackgroundWorkerLongProgressGuiParameters();
        @params.Worker = (s, args) =>
        {
          var worker = (BackgroundWorkerLongProgress)s;

          // Each poll waits up to one second for idle. Between polls, a cancel request ends the
          // wait and marks the dialog as canceled.
          while (!ThreadPoolManager.Instance.WaitForIdle(TimeSpan.FromSeconds(1)))
          {
            if (!worker.CancellationPending) continue;

            canceled = true;
            args.Cancel = true;
            return;
          }
        };
        @params.RunWorkerCompleted = (_, args) =>
        {
          // Errors other than cancellation are rethrown. A cancellation error or a canceled run
          // only sets the flag.
          if (args.Error != null && !CancelHelper.IsOperationCanceledException(args.Error))
          {
            throw args.Error;
          }

          if (args.Error != null || args.Cancelled)
          {
            canceled = true;
          }
        };
        @params.Text = Resources.Preparing;
        @params.CancellationMode = cancellation;
        @params.OwnerForm = owner;

        using (new BackgroundWorkerLongProgressGui(@params))
        {
        }
      }

      // A canceled wait never shows the form and returns DialogResult.None.
      return canceled ? (DialogResult = DialogResult.None) : base.ShowDialog(owner);
    }

    protected override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      // Both modes put the same configuration control on the first page. DoUpdateUI,
      // reflectDirtyStatesToDB and the build stage all use this instance.
      switch (buildPublishMode)
      {
        case BuildPublishMode.BuildAndPublish:
          _wizardPageBuildConfiguration = new WizardPageBuildConfigureControl(this);
          tabControlPanel1.Controls.Add(_wizardPageBuildConfiguration);
          _wizardPageBuildConfiguration.Dock = DockStyle.Fill;
          break;

        case BuildPublishMode.PublishOnly:
          _wizardPageBuildConfiguration = new WizardPageBuildConfigureControl(this);
          tabControlPanel1.Controls.Add(_wizardPageBuildConfiguration);
          _wizardPageBuildConfiguration.Dock = DockStyle.Fill;
          break;

        default:
          throw new InvalidOperationException(string.Format("Unknown mode „{0}“.", buildPublishMode));
      }
    }

    #region Process

    private void connectExceptionSink()
    {
      // The sink is connected only for the length of a run and removed in the final branch of
      // handleAfterProcessing.
      MainHost.Instance.ExceptionOccurred.Add(CurrentExceptionOccurred, true);
    }

    private void disconnectExceptionSink()
    {
      MainHost.Instance.ExceptionOccurred.Remove(CurrentExceptionOccurred);
    }

    private void reflectDirtyStatesToDB()
    {
      // Writes pending edits from the configuration page back; this runs before each run and when
      // the user closes from the first page.
      switch (buildPublishMode)
      {
        case BuildPublishMode.BuildAndPublish:
          _wizardPageBuildConfiguration.ReflectDirtyStatesToDB();
          break;

        case BuildPublishMode.PublishOnly:
          _wizardPageBuildConfiguration.ReflectDirtyStatesToDB();
          break;
      }
    }

    private void process()
    {
      reflectDirtyStatesToDB();

      connectExceptionSink();
      // The log counters and text are cleared here, so the final totals and the result cover only
      // this run.
      loggingControl.LoggingControl.ErrorCount = 0;
      loggingControl.LoggingControl.WarningCount = 0;
      loggingControl.LoggingControl.Text = string.Empty;
      Text = Resources.Str_UIHelper_Processing;
      PerformUpdateUI();

      // Setting running before processCore swaps the start button for the stop button before any
      // background work begins.
      isRunning = true;
      processCore();
    }

    #endregion

    #region Handle after processing

    private void handleAfterProcessing(AsyncCompletedEventArgs e)
    {
      bool hasErrors;
      // A worker exception is logged, passed to the host handler, and counted as an error, so no
      // further stage starts.
      if (e?.Error != null)
      {
        hasErrors = true;
        isRunning = false;

        LogCentral.Current.Error(e.Error, "Error during rendering/publishing.");
        MainHost.Instance.CallExceptionOccurredHandler(e.Error);

        showErrorGui();
      }
      else if (e != null && e.Cancelled)
      {
        // Cancellation is treated like an error: it is logged and ends the run.
        hasErrors = true;
        isRunning = false;

        loggingControl.LoggingControl.LogError(Resources.Str_StopProcessingException_Ctor_Text);
      }
      else
      {
        hasErrors = false;
      }
      PerformUpdateUI();

      // Only a clean step with a stage still ahead continues. Errors, cancellation or reaching the
      // end all lead to the final branch.
      if (!hasErrors && HasNextStage)
      {
        currentStage = nextStage;
        processCore();
      }
      else
      {
        isRunning = false;

        AcceptButton = buttonClose;
        CancelButton = buttonClose;

        // Success is kept when no errors are logged and warnings are either absent or not treated
        // as errors.
        _result = BuildResult.Success;

        // Either parameter set can make warnings count as failures.
        var treatWarningsAsErrors = BuildParameters?.TreatWarningsAsErrors == true || PublishParameters?.TreatWarningsAsErrors == true;
        if (!loggingControl.LoggingControl.HasErrors && (!loggingControl.LoggingControl.HasWarnings || !treatWarningsAsErrors))
        {
          var user = _logTargetUser;
          // A clean run closes the form unless the log user asks to keep the output open.
          if (user == null || !user.KeepOutputWindowOpenAtEnd)
          {
            Close();
            DialogResult = DialogResult.OK;
          }
        }
        else
        {
          // The bar is shown full (range 0 to 1, value 1) to mark the end of a run with problems.
          progressLabel.Text = string.Empty;
          progressBar.Properties.Minimum = 0;
          progressBar.Properties.Maximum = 1;
          progressBar.EditValue = 1;

          // Warnings plus errors give WarningsAndErrors. Warnings alone, which only reach this
          // branch when treated as errors, give Warnings. Errors alone give Errors.
          if (loggingControl.LoggingControl.HasWarnings)
          {
            if (loggingControl.LoggingControl.HasErrors)
            {
              progressLabel.Text = Resources.Str_UIBuildPublish_ErrorsAndWarningsOccured;
              _result = BuildResult.WarningsAndErrors;
            }
            else
            {
              progressLabel.Text = Resources.Str_UIBuildPublish_WarningsOccured;
              _result = BuildResult.Warnings;
            }
          }
          else if (loggingControl.LoggingControl.HasErrors)
          {
            progressLabel.Text = Resources.Error;
            _result = BuildResult.Errors;
          }

          Text = Resources.Str_UIHelper_FinishedProcessing;
          loggingControl.LoggingControl.Log(string.Empty);
          loggingControl.LoggingControl.Log(string.Format(Resources.ErrorsWarnings,
            loggingControl.LoggingControl.ErrorCount,
            loggingControl.LoggingControl.WarningCount));
        }

        // Teardown runs for every outcome: the exception sink is removed, the log file is written
        // and the UI is refreshed.
        disconnectExceptionSink();
        loggingControl.LoggingControl.WriteLogToFile();
        PerformUpdateUI();

        // In the non-blocking mode the form closes in every outcome, and the DialogResult reflects
        // only whether errors were logged.
        if (MainHost.Instance.IsNonblockingGui)
        {
          Close();
          DialogResult = loggingControl.LoggingControl.HasErrors
            ? DialogResult.Cancel
            : DialogResult.OK;
        }
      }
    }

    private void showErrorGui()
    {
      buttonStartStop.Text = Resources.Close;
      buttonStartStop.Enabled = true;
      progressLabel.Text = Resources.Error;
      Text = Resources.Str_UIBuildPublish_ProcessingCanceled;
    }

    #endregion

    #region Misc helpers

    private void updateProgressTextInfo()
    {
      if (_isPartitialProgressText)
      {
        // Example: text "Rendering", 10 elements and index 4 give "Rendering 6"; without text the
        // label shows only "6".
        var elementsLeft = Math.Max(_elementCount - _currentElementIndex, 0);
        progressLabel.Text = string.IsNullOrEmpty(_progressText) ? $"{elementsLeft}" : $"{_progressText} {elementsLeft}";
      }
      else
      {
        progressLabel.Text = _progressText;
      }
    }

    /// <summary>
    /// Static, so it clears the registrations whichever form set them; only the finalizer checks
    /// ownership first.
    /// </summary>
    private static void freeResources()
    {
      GuiAbstractor.Current.LogTarget = null;
      GuiAbstractor.Current.Services = null;
    }

    #endregion

    #region Background worker and state machine

    private void processCore()
    {
      // Stages with no work, such as Inital and FinishedBuilding, are stepped over in the default
      // branch. Building and Publishing start a background step and return, and its completion
      // handler calls this method again.
      while (HasNextStage)
      {
        _async = new AsyncRenderGuiBinder();
        _async.Configure(this, this, this);

        // Trace for BuildAndPublish: the first call moves Inital to Building and starts rendering.
        // After completion the stage becomes FinishedBuilding, whose next stage is Finished, so
        // the loop is skipped and handleAfterProcessing(null) ends the run.
        switch (currentStage)
        {
          case BuildPublishStage.Building:
            // Copies the configuration page into BuildParameters before the engine reads them.
            _wizardPageBuildConfiguration.FillToBuildParameters();

            // Gui and GuiServices are the binder configured with this form, so engine callbacks
            // reach the form through it. The ShopValidation lambda reads _async when it is called,
            // so it uses the binder that is current at validation time.
            _renderEngine = new RenderEngine(new RenderEngineContext()
            {
              GlobalFolderEnvironment = MainHost.Instance,
              CachingEnvironment = MainHost.Instance,
              PersistanceEnvironment = MainHost.Instance,
              Gui = _async,
              GuiServices = _async,
              LayoutAndVariantLocator = MainHost.Instance.LayoutAndVariantLocator,
              PreviewOutputWebServerEnvironment = MainHost.Instance,
              FreewareVersionNotifyFetcher = MainHost.Instance,
              WebProject = MainHost.Instance.Project,
              ShopValidation = () => ShopValidationController.Validate(new ShopValidationInformation
              {
                Cancelable = _async.Cancelable,
                Context = MainHost.Instance.ShopContext,
                DuringBuild = true
              })
            });
            // Each build starts a fresh list, filled through the PublishJobsAdded event.
            _collectedPublishJobsFromRendering = new List<PublishFileOperationJobInfo>();
            _renderEngine.PublishJobsAdded += renderEngine_PublishJobsAdded;
            _async.Process(doWorkBuild, runWorkerCompletedBuild);
            return;

          case BuildPublishStage.Publishing:
            // The publish job sets are replaced with the files collected during rendering, and
            // page jobs stay empty. The BuildAndPublish mode never reaches this stage.
            if (buildPublishMode == BuildPublishMode.PublishOnly)
            {
              PublishParameters.NonPageJobsToCopy.Clear();
              PublishParameters.PageJobsToCopy.Clear();
              PublishParameters.NonPageJobsToCopy.UnionWith(_collectedPublishJobsFromRendering);
            }
            // The previous engine is disposed and replaced, so each publish step uses a new engine
            // bound to the current binder.
            _publishEngine.CheckDispose();
            _publishEngine = null;
            _publishEngine = new PublishEngineManager(MainHost.Instance.Project, _async, _async, null);
            _async.Process(doWorkPublish, runWorkerCompletedPublish);
            return;

          default:
            currentStage = nextStage;
            break;
        }
      }
      // Reached only when no stage is left to run, and handleAfterProcessing is called with null
      // to finish.
      handleAfterProcessing(null);
    }

    private void renderEngine_PublishJobsAdded(object sender, PublishJobsAddedEventArgs e)
    {
      _collectedPublishJobsFromRendering.AddRange(e.Infos);
    }

    private void doWorkBuild(object sender, DoWorkEventArgs e)
    {
      LogCentral.Current.Info("Starting background worker DoWorkBuild method.");

      try
      {
        // The finally block writes the end line even when rendering throws.
        _renderEngine.Process(BuildParameters);
      }
      finally
      {
        LogCentral.Current.Info("Finished background worker DoWorkBuild method.");
      }
    }

    private void runWorkerCompletedBuild(object sender, RunWorkerCompletedEventArgs e)
    {
      // Build and publish completions share handleAfterProcessing, which decides between the next
      // stage and the end of the run.
      handleAfterProcessing(e);
    }

    private void doWorkPublish(object sender, DoWorkEventArgs e)
    {
      LogCentral.Current.Info("Starting background worker DoWorkPublish method.");
      try
      {
        _publishEngine.Process(PublishParameters);
      }
      finally
      {
        LogCentral.Current.Info("Finished background worker DoWorkPublish method.");
      }
    }

    private void runWorkerCompletedPublish(object sender, RunWorkerCompletedEventArgs e)
    {
      handleAfterProcessing(e);
    }

    #endregion

    #region Stuff that didn't fit in anywhere else

    public void AlertWarning(string text)
    {
      loggingControl.LoggingControl.LogWarning(text);
    }

    #endregion

    #region Visual Form behaviour

    private void extendedBuildWebsiteForm_Load(object sender, EventArgs e)
    {
      // Initialize must have assigned at least one parameter set before the form is shown.
      if (BuildParameters == null && PublishParameters == null)
      {
        throw new ZpMainException("Please assign the BuildParameters or the PublishParameters before showing the form.");
      }

      if (DesignModeHelper.IsDesignMode) return;

      adjustTabPages();
      // Saved window state is restored before centering. The lists are filled before the controls
      // and the first page, because DoUpdateUI refreshes the configuration control that
      // InitiallyFillLists creates.
      WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, null);

      CenterToParent();
      InitiallyFillLists();
      FillItemToControls();
      showFirstTabPage();
      PerformUpdateUI();
    }

    private void showFirstTabPage()
    {
      SuspendLayout();
      tabControlPanel2.Visible = false;
      tabControlPanel1.Visible = true;
      ResumeLayout();
    }

    private void showSecondTabPage()
    {
      SuspendLayout();
      tabControlPanel1.Visible = false;
      tabControlPanel2.Visible = true;
      ResumeLayout();
    }

    private void adjustTabPages()
    {
      // Stacks both panels in one rectangle. With the designer values, panel 1 (top 16, height
      // 185) grows to panel 2's bottom at 393, giving height 377, and panel 2 moves to top 16 with
      // that same height.
      tabControlPanel1.Height = tabControlPanel2.Bottom - tabControlPanel1.Top;
      tabControlPanel2.Height = tabControlPanel1.Height;
      tabControlPanel2.Top = tabControlPanel1.Top;

      // Anchoring all four sides lets both stacked panels resize together with the form.
      tabControlPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabControlPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    }

    private void extendedBuildWebsiteForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing is refused while a run is in progress.
      if (_isRunning)
      {
        e.Cancel = true;
      }
      else
      {
        // After a run, the engines are released and the global registration is cleared before the
        // window state is saved.
        _renderEngine = null;
        _publishEngine.CheckDispose();
        _publishEngine = null;
        freeResources();
        WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this, null);
      }
    }

    private void CurrentExceptionOccurred(object sender, ExceptionOccurredEventArgs args)
    {
      showErrorGui();

      var message = MainHost.Instance.GetFormattedMessagePlusHelpLink(args.Exception, true);
      loggingControl.LoggingControl.Log(string.Empty);
      loggingControl.LoggingControl.LogError(message);

      // Marks the exception as processed by this handler.
      args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.Processed;
    }

    private void buttonStartStop_Click(object sender, EventArgs e)
    {
      // The first click switches to the progress page and, because nothing is running yet, also
      // starts processing.
      if (isFirstPageVisible)
      {
        showSecondTabPage();
      }

      if (isRunning)
      {
        // The confirmation defaults to the second button, No.
        if (MainHost.Instance.MessageBoxShow(this, Resources.ConfirmCancel, RuntimeBaseConfiguration.ApplicationTitle,
          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        {
          return;
        }
        buttonStartStop.Enabled = false;
        // The button is disabled while the binder cancels with an unlimited wait.
        _async.Cancel(TimeSpan.MaxValue, "Benutzer hat den Vorgang abgebrochen.");
      }
      else
      {
        process();
      }
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      // The Close button's Cancel DialogResult closes the dialog; from the first page, pending
      // edits are saved first.
      if (isFirstPageVisible)
      {
        reflectDirtyStatesToDB();
      }
    }

    #endregion

    #region Windows Form Designer generated code

    private IContainer components = null;
    private MyPanelControl panelControl1;
    private MySimpleButton buttonClose;
    private MySimpleButton buttonStartStop;
    private MyProgressBarControl progressBar;
    private MyLabelControl progressLabel;
    private LoggingRichEditUserControl loggingControl;
    private MyPanelControl tabControlPanel2;
    private MyPanelControl tabControlPanel1;
    private FormBottomPanel formBottomPanel1;
    private FormTopHorizontalLine formTopHorizontalLine;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The panels get separate positions here, and adjustTabPages later stacks them so that only
    /// one is visible at a time.
    /// </summary>
    private void InitializeComponent()
    {
      panelControl1 = new MyPanelControl();
      tabControlPanel2 = new MyPanelControl();
      loggingControl = new LoggingRichEditUserControl();
      progressBar = new MyProgressBarControl();
      progressLabel = new MyLabelControl();
      tabControlPanel1 = new MyPanelControl();
      buttonClose = new MySimpleButton();
      buttonStartStop = new MySimpleButton();
      formBottomPanel1 = new FormBottomPanel();
      formTopHorizontalLine = new FormTopHorizontalLine();
      ((ISupportInitialize)panelControl1).BeginInit();
      panelControl1.SuspendLayout();
      ((ISupportInitialize)tabControlPanel2).BeginInit();
      tabControlPanel2.SuspendLayout();
      ((ISupportInitialize)progressBar.Properties).BeginInit();
      ((ISupportInitialize)tabControlPanel1).BeginInit();
      formBottomPanel1.SuspendLayout();
      SuspendLayout();
      //
      // panelControl1
      //
      panelControl1.Appearance.BackColor = Color.Transparent;
      panelControl1.Appearance.Options.UseBackColor = true;
      panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl1.Controls.Add(tabControlPanel2);
      panelControl1.Controls.Add(tabControlPanel1);
      panelControl1.Dock = DockStyle.Fill;
      panelControl1.Location = new Point(0, 1);
      panelControl1.Name = "panelControl1";
      panelControl1.Padding = new Padding(16);
      panelControl1.Size = new Size(573, 408);
      panelControl1.TabIndex = 4;
      //
      // tabControlPanel2
      //
      tabControlPanel2.Appearance.BackColor = Color.Transparent;
      tabControlPanel2.Appearance.Options.UseBackColor = true;
      tabControlPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      tabControlPanel2.Controls.Add(loggingControl);
      tabControlPanel2.Controls.Add(progressBar);
      tabControlPanel2.Controls.Add(progressLabel);
      tabControlPanel2.Location = new Point(16, 210);
      tabControlPanel2.Name = "tabControlPanel2";
      tabControlPanel2.Size = new Size(541, 183);
      tabControlPanel2.TabIndex = 3;
      //
      // loggingControl
      //
      loggingControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      loggingControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      loggingControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      loggingControl.Appearance.Options.UseFont = true;
      loggingControl.Appearance.Options.UseForeColor = true;
      loggingControl.AutoScrollPositionX = 0;
      loggingControl.AutoScrollPositionY = 0;
      loggingControl.Location = new Point(3, 61);
      loggingControl.Name = "loggingControl";
      loggingControl.Padding = new Padding(1);
      loggingControl.Size = new Size(535, 119);
      loggingControl.TabIndex = 0;
      loggingControl.TabStop = false;
      //
      // progressBar
      //
      progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      progressBar.Location = new Point(3, 3);
      progressBar.Name = "progressBar";
      progressBar.Size = new Size(535, 18);
      progressBar.TabIndex = 4;
      //
      // progressLabel
      //
      progressLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
      progressLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
      progressLabel.Appearance.Options.UseFont = true;
      progressLabel.Appearance.Options.UseForeColor = true;
      progressLabel.IsGrayed = false;
      progressLabel.Location = new Point(3, 27);
      progressLabel.Name = "progressLabel";
      progressLabel.Size = new Size(95, 19);
      progressLabel.TabIndex = 5;
      progressLabel.Text = "Bitte warten Sie";
      //
      // tabControlPanel1
      //
      tabControlPanel1.Appearance.BackColor = Color.Transparent;
      tabControlPanel1.Appearance.Options.UseBackColor = true;
      tabControlPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      tabControlPanel1.Location = new Point(16, 16);
      tabControlPanel1.Name = "tabControlPanel1";
      tabControlPanel1.Size = new Size(541, 185);
      tabControlPanel1.TabIndex = 3;
      //
      // buttonClose
      //
      buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonClose.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
      buttonClose.Appearance.Options.UseFont = true;
      buttonClose.DialogResult = DialogResult.Cancel;
      buttonClose.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      buttonClose.InternalCaptionOffset = new Point(0, 0);
      buttonClose.InternalImageOffset = new Point(0, 0);
      buttonClose.Location = new Point(459, 9);
      buttonClose.Name = "buttonClose";
      buttonClose.Size = new Size(93, 26);
      buttonClose.TabIndex = 0;
      buttonClose.Text = "SCHLIESSEN";
      buttonClose.WantDrawFocusRectangle = true;
      buttonClose.Click += buttonClose_Click;
      //
      // buttonStartStop
      //
      buttonStartStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonStartStop.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
      buttonStartStop.Appearance.Options.UseFont = true;
      buttonStartStop.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
      buttonStartStop.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
      buttonStartStop.InternalCaptionOffset = new Point(0, 0);
      buttonStartStop.InternalImageOffset = new Point(0, 0);
      buttonStartStop.Location = new Point(360, 9);
      buttonStartStop.Name = "buttonStartStop";
      buttonStartStop.Size = new Size(93, 26);
      buttonStartStop.TabIndex = 0;
      buttonStartStop.Text = "START";
      buttonStartStop.WantDrawFocusRectangle = true;
      buttonStartStop.Click += buttonStartStop_Click;
      //
      // formBottomPanel1
      //
      formBottomPanel1.Controls.Add(buttonClose);
      formBottomPanel1.Controls.Add(buttonStartStop);
      formBottomPanel1.Dock = DockStyle.Bottom;
      formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      formBottomPanel1.Location = new Point(0, 409);
      formBottomPanel1.Name = "formBottomPanel1";
      formBottomPanel1.Size = new Size(573, 44);
      formBottomPanel1.TabIndex = 14;
      //
      // formTopHorizontalLine
      //
      formTopHorizontalLine.Dock = DockStyle.Top;
      formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
      formTopHorizontalLine.Location = new Point(0, 0);
      formTopHorizontalLine.Name = "formTopHorizontalLine";
      formTopHorizontalLine.Size = new Size(573, 1);
      formTopHorizontalLine.TabIndex = 15;
      //
      // WizardExtendedBuildPublishWebsiteForm
      //
      AcceptButton = buttonStartStop;
      Appearance.BackColor = Color.FromArgb(250, 250, 250);
      Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      Appearance.Options.UseForeColor = true;
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = buttonClose;
      ClientSize = new Size(573, 453);
      Controls.Add(panelControl1);
      Controls.Add(formBottomPanel1);
      Controls.Add(formTopHorizontalLine);
      Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      MaximizeBox = false;
      MinimizeBox = false;
      MinimumSize = new Size(581, 487);
      Name = "WizardExtendedBuildPublishWebsiteForm";
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Show;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Dateien veröffentlichen";
      FormClosing += extendedBuildWebsiteForm_FormClosing;
      Load += extendedBuildWebsiteForm_Load;
      ((ISupportInitialize)panelControl1).EndInit();
      panelControl1.ResumeLayout(false);
      ((ISupportInitialize)tabControlPanel2).EndInit();
      tabControlPanel2.ResumeLayout(false);
      tabControlPanel2.PerformLayout();
      ((ISupportInitialize)progressBar.Properties).EndInit();
      ((ISupportInitialize)tabControlPanel1).EndInit();
      formBottomPanel1.ResumeLayout(false);
      ResumeLayout(false);
    }

    #endregion
  }
}
