/*
 * An alert form that picks its own view info. When the alert control reports AutoHeight, it uses
 * MyAlertAutoHeightViewInfo; otherwise it uses MyAlertViewInfo.
 */
using System.Drawing;
using DevExpress.XtraBars.Alerter;
using SolsaRel.General;

namespace SolsaRel.Skinning.CustomAlert
{
    public class MyAlertForm :
        AlertForm
    {
        public MyAlertForm(Point location, IAlertControl control, AlertInfo info) : base(location, control, info)
        {
        }

        protected override AlertViewInfo CreateViewInfo()
        {
            // The base "control" field is read through GetField. If that field is null, the form
            // falls back to the fixed-height view info.
            var control = this.GetField<IAlertControl>("control");
            if (control != null && control.AutoHeight)
                return new MyAlertAutoHeightViewInfo(this);
            return new MyAlertViewInfo(this);
        }
    }
}
