/*
 * Alert form that picks its view info by whether its alert control has AutoHeight set.
 */
using System.Drawing;
using DevExpress.XtraBars.Alerter;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAlert
{
    public class MyAlertForm
        : AlertForm
    {
        public MyAlertForm(Point location, IAlertControl control, AlertInfo info)
            : base(location, control, info)
        {
        }

        protected override AlertViewInfo CreateViewInfo()
        {
            // The control comes from a private base field read by reflection; a null result fails
            // the property pattern and gets the plain view info.
            var control = ReflectionHelpers.GetField <IAlertControl>(this, "control");
            if (control is { AutoHeight: true })
            {
                return new MyAlertAutoHeightViewInfo(this);
            }

            return new MyAlertViewInfo(this);
        }
    }
}
