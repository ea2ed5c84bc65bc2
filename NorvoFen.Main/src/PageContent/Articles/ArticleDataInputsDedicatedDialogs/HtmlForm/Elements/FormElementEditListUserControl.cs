/*
 * Edits a list-type HTML form element. Initialize keeps the element and loads its name, height,
 * required and multi-select flags, options text and default value into the controls.
 * FillControlsToItem writes them back trimmed. IsValidToStore applies the current inputs to a
 * clone, so validation leaves Element untouched. Every control change raises NeedUpdatUI, and only
 * the name edit also writes into Element right away.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm.Elements;

public partial class FormElementEditListUserControl : ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, IFormElementControl
{
    public FormElementEditListUserControl()
    {
        InitializeComponent();
    }


    public RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm.HtmlFormElementModel Element { get; private set; }


    void IFormElementControl.Initialize(RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle article,
                                        RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm.HtmlFormElementModel element)
    {
        // Element is assigned first because setting nameTextBox.Text below raises its
        // EditValueChanged, whose handler writes to Element.
        Element = element;

        nameTextBox.Text = element.Name;
        // Height is shown in the spin edit labelled as lines, which the designer limits to 1..50.
        maxLengthTextBox.Value = Element.Height;
        inputRequiredCheckBox.Checked = Element.IsRequired;
        multiSelectCheckEdit.Checked = Element.IsMultiLine;
        optionsTextBox.Text = element.Value;
        defaultTextBox.Text = Element.DefaultValue;
    }


    public override void FillControlsToItem()
    {
        base.FillControlsToItem();

        coreFillControlsToItem(Element);
    }


    private void coreFillControlsToItem(RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.HtmlForm.HtmlFormElementModel element)
    {
        element.Name = nameTextBox.Text.Trim();
        element.Value = optionsTextBox.Text.Trim();
        // Convert.ToInt32 rounds a decimal half to even, e.g. 2.5 becomes 2.
        element.Height = Convert.ToInt32(maxLengthTextBox.Value);
        element.IsRequired = inputRequiredCheckBox.Checked;
        element.IsMultiLine = multiSelectCheckEdit.Checked;
        element.DefaultValue = defaultTextBox.Text.Trim();
    }


    public bool IsValidToStore()
    {
        // Filling a clone lets the validator see the pending inputs without changing Element.
        var e = Element.Clone();
        coreFillControlsToItem(e);
        return RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized
                                   .HtmlForm.HtmlFormElementValidator.IsValid(e);
    }


    public event EventHandler NeedUpdatUI;


    private void notifyNeedUpdateUI()
    {
        NeedUpdatUI?.Invoke(this, EventArgs.Empty);
    }


    private void nameTextBox_EditValueChanged(object sender, EventArgs e)
    {
        // The name is copied into Element immediately, while the other fields reach Element only
        // through FillControlsToItem.
        Element.Name = nameTextBox.Text.Trim();
        notifyNeedUpdateUI();
    }


    private void defaultTextBox_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }


    private void optionsTextBox_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }


    private void maxLengthTextBox_EditValueChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }


    private void inputRequiredCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }


    private void multiSelectCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
        notifyNeedUpdateUI();
    }
}
