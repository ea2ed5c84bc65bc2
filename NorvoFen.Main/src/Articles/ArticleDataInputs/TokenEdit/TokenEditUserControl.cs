/*
 * Connects a token editor to an article's field values: SetInformation reads a TokenEditModel
 * through TokenEditController and shows its tokens, and GetInformation builds a new model from the
 * editor's tokens and stores it under the same field name. Tokens are lower-cased both ways, so
 * typing "SEO, Web" stores ["seo", "web"].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TokenEdit;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.Articles.ArticleDataInputs.TokenEdit
{
    public partial class TokenEditUserControl : DevExpressXtraUserControlBase, IModifyAware
    {
        public TokenEditUserControl()
        {
            InitializeComponent();
        }

        bool IModifyAware.IsModified { get; set; }

        public void Initialize()
        {
        }

        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            // If the edit value is not a string sequence, tokens is null and the stored model's
            // Tokens is null too.
            var tokens = this.tokenEdit.EditValue as IEnumerable<string>;
            var model = new TokenEditModel {
                Tokens = tokens?.Select(t => t.ToLowerInvariant()).ToArray()
            };
            TokenEditController.PutModel(values, fieldName, model);
        }

        public void SetInformation(StringObjectDictionary values, string fieldName, IArticleStyleLike style, bool isNew)
        {
            var model = TokenEditController.GetModel(values, fieldName);
            // A null Tokens array becomes an empty list, so the editor is never handed null.
            this.tokenEdit.EditValue = model.Tokens?.Select(t => t.ToLowerInvariant()).ToList() ?? new List<string>();
        }

        private void tokenEdit_ValidateToken(object sender, global::DevExpress.XtraEditors.TokenEditValidateTokenEventArgs e)
        {
            // Every typed token is accepted, including text that is not among the suggestions.
            e.IsValid = true;
        }

        public void AddToken(string token)
        {
            // Adds a selectable suggestion with the same text as its description and value; it
            // does not select it.
            this.tokenEdit.Properties.Tokens.Add(new global::DevExpress.XtraEditors.TokenEditToken(token, token));
        }
    }
}
