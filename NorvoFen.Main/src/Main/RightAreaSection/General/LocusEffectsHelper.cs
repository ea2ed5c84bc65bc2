/*
 * Provides the names of the locus effects used to highlight spots in the tree list, area list and
 * HTML preview, and shows an effect by name through the main form's provider. The names come from
 * one shared heartbeat beacon effect, which is built and registered with that provider the first
 * time any name is read, so reading a name before calling ShowLocusEffect ensures the effect
 * exists.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BigMansStuff.LocusEffects;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;

namespace NorvoFen.Main.Main.RightAreaSection.General
{
    internal static class LocusEffectsHelper
    {
        /// <summary>
        /// Null until one of the name properties is first read; then it holds the single effect
        /// instance they all share.
        /// </summary>
        private static BaseLocusEffect _heartBeatPreviewLocusEffect;

        /// <summary>
        /// The three public properties return the same name, so all three areas show the same
        /// heartbeat beacon.
        /// </summary>
        public static string TreeListLocusEffect
        {
            [DebuggerStepThrough]
            get
            {
                return HeartBeatPreviewLocusEffect.Name;
            }
        }

        public static string AreaListLocusEffect
        {
            [DebuggerStepThrough]
            get
            {
                return HeartBeatPreviewLocusEffect.Name;
            }
        }

        public static string HtmlPreviewLocusEffect
        {
            [DebuggerStepThrough]
            get
            {
                return HeartBeatPreviewLocusEffect.Name;
            }
        }

        private static BaseLocusEffect HeartBeatPreviewLocusEffect
        {
            get
            {
                // Only the first read builds the effect and registers it, so the provider receives
                // it once and later reads return the cached instance.
                if (_heartBeatPreviewLocusEffect == null)
                {
                    BeaconLocusEffect le = new BeaconLocusEffect();
                    {
                        le.Name = "HeartBeatPreviewLocusEffect"; 
                        le.InitialSize = new Size(150, 150);
                        le.AnimationTime = 3500;
                        le.LeadInTime = 0;
                        le.LeadOutTime = 500;
                        le.AnimationStartColor = Color.Silver;
                        le.AnimationEndColor = Color.Gray;
                        le.AnimationOuterColor = Color.Silver;                        
                        le.MovementAmplitude = 60;
                        le.MovementCycles = 6;
                        le.RingWidth = 8;
                        le.OuterRingWidth = 4;
                        le.BodyFadeOut = true;
                        le.Style = BeaconEffectStyles.HeartBeat;
                    }
                    _heartBeatPreviewLocusEffect = le;
                    // The cast throws InvalidCastException unless the application's main form is a
                    // MainForm.
                    MainForm frm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
                    frm.LocusEffectsProvider.AddLocusEffect(_heartBeatPreviewLocusEffect);
                }
                return _heartBeatPreviewLocusEffect;
            }
        }

        /// <summary>
        /// The effect argument must be a name registered with the provider, such as one returned by
        /// the properties above, and the point is given in screen coordinates.
        /// </summary>
        public static void ShowLocusEffect(Form activatorForm, Point locusScreenPoint, string effect)
        {
            MainForm frm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            frm.LocusEffectsProvider.ShowLocusEffect(activatorForm, locusScreenPoint, effect);
        }
    }
}
