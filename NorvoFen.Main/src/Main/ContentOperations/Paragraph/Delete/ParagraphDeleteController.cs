/*
 * Deletes paragraphs after an optional Yes/No confirmation and a symlink-target warning. The
 * deletions run in a background worker that shows a cancellable progress dialog once the work
 * takes longer than the default delay. ParagraphDeleteInformation decides whether to ask and
 * whether to notify the recycler before each delete, and ParagraphDeleteResultInformation carries
 * the outcome back. That result object is shared by the worker body and its completion handler,
 * and either may set it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeGui.Progress;

using NorvoFen.Main.Main.ContentOperations.Symlink.Delete;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;

using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;

using System.ComponentModel;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;

namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Delete
{
	/// <summary>
	/// Controller für DELETE
	/// </summary>
	internal sealed class ParagraphDeleteController
	{
		#region Private Fields (1) 

		private readonly IUpdateUI _owner;

		#endregion Private Fields 

		#region Constructors (1) 

		public ParagraphDeleteController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion Constructors 

		public ParagraphDeleteResultInformation DeleteParagraphs(WebParagraph[] paragraphs, ParagraphDeleteInformation info = null)
		{
		    // Without info, both confirmation and recycler notification apply.
		    if (info == null) info = new ParagraphDeleteInformation();

			// An empty array or a No answer skips everything and falls through to the WasCanceled
			// result at the end. No is set as the default button, so accepting the dialog without
			// choosing does not delete.
			if (paragraphs.Any() &&
			    (!info.WantConfirm ||
			     MainHost.Instance.MessageBoxShow(
			        new MyMessageBoxInformation
						{
							Owner = (IWin32Window)_owner,
							Text = paragraphs.Length == 1 ? "Möchten Sie die Reihe wirklich löschen?" : "Möchten Sie die Reihen wirklich löschen?",
							Caption = RuntimeBaseConfiguration.ApplicationTitle,
							Buttons = MessageBoxButtons.YesNo,
							Icon = MessageBoxIcon.Question,
							DefaultButton = MessageBoxDefaultButton.Button2,
						}
						.SetButtonText(DialogResult.Yes, paragraphs.Length == 1 ? "Reihe löschen" : "Reihen löschen")
						.SetButtonText(DialogResult.No, Resources.SR_Cancel)
			     ) == DialogResult.Yes
			     ))
			{
				ParagraphDeleteResultInformation result = new ParagraphDeleteResultInformation();
				// None stays the result when the symlink warning does not return Continue, so
				// nothing is deleted and the caller sees None rather than WasCanceled.
				result.DeleteResult = ParagraphDeleteResult.None;

				// The symlink target scan is passed as a lambda, so the warner decides whether to
				// run it.
				SymlinkDeleteWarnResult hasset = SymlinkDeleteTargetsWarner.CheckWarnDeleteTarget((IWin32Window)_owner, paragraphs.Length,
				                                                                                  () => new ArticleSymlinkTargetChecker().DoesContainSymlinkTargetArticles(paragraphs));
				if (hasset == SymlinkDeleteWarnResult.Continue)
				{
					// All work is given through the constructor parameters. The using block has no
					// body, so the worker is disposed as soon as construction returns.
					using (
						var worker =
							new BackgroundWorkerLongProgressGui(
							new BackgroundWorkerLongProgressGuiParameters
								{
									OwnerForm = _owner as Control,
									ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
									Worker = (_, __) =>
												 {
													 // The body runs on a BackgroundWorker thread, so the
													 // host's culture is applied to that thread first.
													 MainHost.Instance.ApplyCulture();
													 var bw = (BackgroundWorker) _;

													 try
													 {
														 // Cancellation is checked once up front and again
														 // before each paragraph. Cancelling partway leaves
														 // the paragraphs already deleted as they are.
														 bw.CheckThrowCancel();
														 paragraphs.ForEach(para =>
																				{
																					bw.CheckThrowCancel();
																					if (info.WantRecycler)
																					{
																						// Before deleting, the recycler is told what the
																						// deletion will do. If it only removes the
																						// assignment, the paragraph is reported as removed.
																						// If it deletes, the container is reported as
																						// removed and the paragraph as deleted.
																						var futureDeletionResult = ParagraphDeletionController.CalcResultOnFutureDeletion(para);
																						switch (futureDeletionResult.What)
																						{
																							case ParagraphDeletionEffect.RemoveAssigment:
																								new RecyclerItemDeletionNotifier(para.WebProject).NotifyAboutToDelete(para, removing: true);
																								break;

																							case ParagraphDeletionEffect.Delete:
																								new RecyclerItemDeletionNotifier(para.WebProject).NotifyAboutToDelete(para.Container, removing: true);
																								new RecyclerItemDeletionNotifier(para.WebProject).NotifyAboutToDelete(para, removing: false);
																								break;

																							// Any other effect throws; the catch below rethrows
																							// it unless it counts as a cancel.
																							default:
																								throw new ArgumentOutOfRangeException(nameof(futureDeletionResult.What), futureDeletionResult.What, string.Empty);
																						}
																					}

																					// delete
																					para.Delete();
																				});
														 // Reached only when every paragraph was processed
														 // without an exception.
														 result.DeleteResult = ParagraphDeleteResult.WasDeleted;
													 }
													 catch (OperationCanceledException)
													 {
														 result.DeleteResult = ParagraphDeleteResult.WasCanceled;
													 }
													 catch (Exception ex)
													 {
														 // Exceptions other than OperationCanceledException
														 // can still be treated as a cancel through this
														 // check. Everything else is rethrown.
														 if (ex.IsOperationCanceledException())
														 {
															 result.DeleteResult = ParagraphDeleteResult.WasCanceled;
														 }
														 else
														 {
															 throw;
														 }
													 }
												 },
									RunWorkerCompleted =
										(_, args) =>
										{
											if (args != null)
											{
												// An error from the worker body that is not a cancel
												// is rethrown from the completion handler.
												if (args.Error != null && !args.Error.IsOperationCanceledException())
												{
													throw args.Error;
												}

												// A cancel reported through Cancelled also sets
												// WasCanceled, replacing whatever the body set.
												if (args.Error.IsOperationCanceledException() || args.Cancelled)
												{
													result.DeleteResult = ParagraphDeleteResult.WasCanceled;
												}
											}
										},
									Text = "Löschen…",
									CancellationMode = ProgressCancellationMode.Allow,
								}))
					{
						
					}
				}
				// Holds None if the symlink warning did not continue; otherwise it holds the value
				// set by the worker body or the completion handler.
				return result;
			}
		return new ParagraphDeleteResultInformation{DeleteResult = ParagraphDeleteResult.WasCanceled};
}
	}

	/// <summary>
	/// WantConfirm shows the Yes/No prompt, and WantRecycler sends the recycler notifications
	/// before each delete.
	/// </summary>
	internal sealed class ParagraphDeleteInformation
	{
		public bool WantConfirm { get; set; } = true;
		public bool WantRecycler { get; set; } = true;
	}

	internal sealed class ParagraphDeleteResultInformation
	{
		public ParagraphDeleteResult DeleteResult { get; set; }
	}
}
