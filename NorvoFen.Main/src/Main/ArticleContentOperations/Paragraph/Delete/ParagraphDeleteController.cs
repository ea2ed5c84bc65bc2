/*
 * Deletes paragraphs, optionally after a Yes/No confirmation, and optionally tells the recycler
 * beforehand what is about to disappear. DeleteParagraphs decides whether to ask.
 * doDeleteRowsReally walks the paragraphs in array order, notifies the recycler for each one and
 * then deletes it. The returned result object carries no data.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using MoreLinq;

using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using SolsaRel.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Specialized.MessageBox;



namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Delete
    {
    internal sealed class ParagraphDeleteController
        {
    private readonly IUpdateUI _owner;



    public ParagraphDeleteController(IUpdateUI owner)
            {
            _owner = owner;
            }



    #region Methods

    #region DeleteParagraphs

    public ParagraphDeleteResultInformation DeleteParagraphs(WebParagraph[] paragraphs, ParagraphDeleteInformation info = null)
            {
            // A null info means the defaults: ask for confirmation first and notify the recycler.
            info = info ?? new ParagraphDeleteInformation();

            if (paragraphs.Any())
                {
                if (!info.WantConfirm)
                    {
                    doDeleteRowsReally(paragraphs, info);
                    }
                else
                    {
                    // The owner must implement IWin32Window here or the cast throws. Button2 (No,
                    // labelled as cancel) is the default, so pressing Enter does not delete. Text
                    // and button label switch to singular when exactly one paragraph is given.
                    var msgBoxInfo = new MyMessageBoxInformation
                    {
                        Owner = (IWin32Window)_owner,
                        Text = paragraphs.Length == 1 ? "Möchten Sie die Reihe wirklich löschen?" : "Möchten Sie die Reihen wirklich löschen?",
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2,
                    };

                    msgBoxInfo.SetButtonText(DialogResult.Yes,
                            paragraphs.Length == 1 ? "Reihe löschen" : "Reihen löschen")
                        .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel);

                    var dlgRes = MainHost.Instance.MessageBoxShow(msgBoxInfo);

                    // Any answer other than Yes, including closing the dialog, leaves the
                    // paragraphs untouched.
                    if (dlgRes == DialogResult.Yes)
                        {
                        doDeleteRowsReally(paragraphs, info);
                        }
                    }
                }

            // The same empty result is returned whether the paragraphs were deleted, the user
            // declined, or the array was empty.
            return new ParagraphDeleteResultInformation();
            }



    private static void doDeleteRowsReally(WebParagraph[] paragraphs, ParagraphDeleteInformation info)
            {
            paragraphs.ForEach(para =>
            {
            if (info.WantRecycler)
                {
                // The effect is computed before para.Delete() below, because it describes a
                // deletion that has not happened yet.
                var res = ParagraphDeletionController.CalcResultOnFutureDeletion(para);

                switch (res.What)
                    {
                    case ParagraphDeletionEffect.DeleteParagraph:
                        new RecyclerItemDeletionNotifier(para.WebProject).NotifyAboutToDelete(para, true);
                        break;

                    case ParagraphDeletionEffect.DeleteColumn:
                        // When deleting the paragraph would take its whole column with it, the
                        // container is reported first. The paragraph is then reported with
                        // wantAffectEmptyfy set to false.
                        new RecyclerItemDeletionNotifier(para.WebProject).NotifyAboutToDelete(para.Container, true);
                        new RecyclerItemDeletionNotifier(para.WebProject).NotifyAboutToDelete(para, wantAffectEmptyfy: false);
                        break;

                    default:
                        // Throwing here stops the loop midway: paragraphs earlier in the array are
                        // already deleted and later ones are not touched.
                        throw new ArgumentOutOfRangeException("What", res.What, typeof(ParagraphDeletionEffect) + " introduced a new operation effect; this function calls distinguish not between all of those"
                    );
                    }
                }

            // Runs whether or not the recycler was notified.
            para.Delete();
            });
            }
        #endregion DeleteParagraphs

    #endregion Methods
        }
    }
