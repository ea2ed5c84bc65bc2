/*
 * Connects a token-entry field to the article's value dictionary. SetInformation reads a
 * TokenEditModel through TokenEditController and fills the field, and GetInformation reads the
 * field and writes a model back under the same field name. Tokens are lower-cased in both
 * directions, so stored and shown tags match whatever case was typed. Edits to the field raise
 * EditControlValueChanged, and AddToken offers extra tokens to pick from.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTokenEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TokenEdit;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TokenEdit {
  public partial class TokenEditUserControl: DevExpressXtraUserControlBase, IModifyAware {
    public TokenEditUserControl() {
      InitializeComponent();
    }

    bool IModifyAware.IsModified { get; set; }

    public void Initialize() {
    }

    public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

    public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

    private void notifyEditControlLiveValueChanged() {
      EventHandler<EditControlValueChangedEventArgs> handler;

      handler = EditControlLiveValueChanged;

      if (handler != null)
        handler(this, new EditControlValueChangedEventArgs());
    }

    private void notifyEditControlValueChanged() {
      EventHandler<EditControlValueChangedEventArgs> handler;

      handler = EditControlValueChanged;

      if (handler != null)
        handler(this, new EditControlValueChangedEventArgs());
    }

    public void GetInformation(StringObjectDictionary values, string fieldName) {
      IEnumerable<string> tokenValues;

      string editText = tokenEdit.EditValue as string;

      tokenValues = editText != null
        ? editText
          .Split(new[] { tokenEdit.Properties.EditValueSeparatorChar }, StringSplitOptions.RemoveEmptyEntries)
          .Select(t => t.Trim())
          .Where(t => t.Length > 0)
        : tokenEdit.EditValue as IEnumerable<string>;

      TokenEditModel tokenDataModel;

      // Lower-casing here stores "CSS" and "Css" both as "css"; a null token list stays null
      // rather than becoming empty.
      tokenDataModel = new TokenEditModel {
        Tokens = tokenValues
          ?.Select(t => t.ToLowerInvariant())
          .ToArray()
      };

      TokenEditController.PutModel(
        values, 
        fieldName,
        tokenDataModel
      );
    }

    public void SetInformation(
      StringObjectDictionary values, 
      string fieldName, 
      IArticleStyleLike style, 
      bool isNew) {

      TokenEditModel tokenModel;

      tokenModel = TokenEditController.GetModel(
        values, 
        fieldName
      );

      // A null token list becomes an empty list, so loading a field with no stored tags clears any
      // tokens shown before.
      tokenEdit.EditValue = tokenModel.Tokens
        ?.Select(t => t.ToLowerInvariant())
        .ToList()
        ?? new List<string>();
    }

    private void tokenEdit_ValidateToken(
      object sender, 
      TokenEditValidateTokenEventArgs e) {

      // Every typed token is accepted, so entries not among the offered tokens are kept as new
      // tags.
      e.IsValid = true;
    }

    /// <summary>
    /// Uses the token text as both description and value; this only adds an offered choice and
    /// leaves the current value unchanged.
    /// </summary>
    public void AddToken(string token) {
      tokenEdit.Properties.Tokens.Add(
        new TokenEditToken(token, token)
      );
    }

    private void tokenEdit_EditValueChanged(object sender, EventArgs e) {
      notifyEditControlValueChanged();
    }
  }
}
