/*
 * A cue text edit that sets its view info font to the standard or bold skin font, chosen by Bold,
 * each time the control is created. Setting the font in OnCreateControl covers cases where the
 * view info does not yet exist when a skin change arrives.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using System.ComponentModel;
using SolsaRel.General;

namespace SolsaRel.Skinning.CustomTextEdit
{
  [Designer((@"System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"))]
  public class MyTextEdit : ManagedCueTextEdit
  {
    #region Properties

    /// <summary>
    /// In this class Bold is read only in OnCreateControl, so changing it later has no effect until
    /// the control is created again.
    /// </summary>
    public bool Bold { get; set; }

    #endregion

    #region Esstential

    protected override void OnCreateControl()
    {
      base.OnCreateControl();

      /*
       * Jedesmal muss das Font in ViewInfo.Appearance gesetzt werden, vorausgesetzt der SkinDesigner
       * steht auf Standard. Wenn nicht wird es automatisch in der überschriebenen Method
       * DoSkinChange gesetzt.
       * 
       * Beim Empfang einer SkinChanged-Meldung wird nämlich das Property GetViewInfoBase neu erstellt.
       * Allerdings geschieht dies dann noch nicht zur Zeit der OnCreateControl Methode. Daher ist ein neuerlicher
       * Versuch, die Font hier zu setzen erforderlich.
       */

      ViewInfo.Appearance.Font = Bold ? SkinHelper.StandardFontBold : SkinHelper.StandardFont;
    }


    #endregion
  }
}
