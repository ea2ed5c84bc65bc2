/*
 * Shows locus effects, the animations that point at a screen location, through the main form's
 * LocusEffectsProvider. It lazily builds one pulsing beacon effect and registers it with that
 * provider on first access. TreeListLocusEffect and AreaListLocusEffect both return that effect's
 * name. The main form is read from the application context on each call and cast to MainForm.
 */
using System.Drawing;
using System.Windows.Forms;
using BigMansStuff.LocusEffects;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Main.MainWindow;

namespace NorvoFen.Main.UI.Main.AreaSection.General
{
    internal static class LocusEffectsHelper
    {
        /// <summary>
        /// Null until HeartBeatPreviewLocusEffect is first read; from then on it holds the single
        /// effect that was added to the provider.
        /// </summary>
        private static BaseLocusEffect _heartBeatPreviewLocusEffect;

        /// <summary>
        /// Reading the name goes through the lazy property, so the effect is registered before the
        /// name is handed out.
        /// </summary>
        public static string TreeListLocusEffect
        {
            get { return HeartBeatPreviewLocusEffect.Name; }
        }

        public static string AreaListLocusEffect
        {
            get { return HeartBeatPreviewLocusEffect.Name; }
        }

        public static void ShowLocusEffect(Form activatorForm, Point locusScreenPoint, BaseLocusEffect effect)
        {
            var mainForm = ((MainForm) MainHost.Current.ApplicationContext.MainForm);
            mainForm.LocusEffectsProvider.ShowLocusEffect(activatorForm, locusScreenPoint, effect);
        }

        /// <summary>
        /// This overload identifies the effect by name. The named effect must already have been
        /// added to the provider, which reading TreeListLocusEffect or AreaListLocusEffect does.
        /// </summary>
        public static void ShowLocusEffect(Form activatorForm, Point locusScreenPoint, string effect)
        {
            var mainForm = ((MainForm)MainHost.Current.ApplicationContext.MainForm);
            mainForm.LocusEffectsProvider.ShowLocusEffect(activatorForm, locusScreenPoint, effect);
        }

        public static BaseLocusEffect HeartBeatPreviewLocusEffect
        {
            get
            {
                // AddLocusEffect runs only inside this null check, so the effect is registered
                // once for the lifetime of the static field.
                if (_heartBeatPreviewLocusEffect == null)
                {
                    _heartBeatPreviewLocusEffect = new BeaconLocusEffect
                    {
                        Name = "HeartBeatPreviewLocusEffect",
                        InitialSize = new Size(150, 150),
                        AnimationTime = 3500,
                        LeadInTime = 0,
                        LeadOutTime = 500,
                        AnimationStartColor = Color.Silver,
                        AnimationEndColor = Color.Gray,
                        AnimationOuterColor = Color.Silver,
                        MovementAmplitude = 60,
                        MovementCycles = 6,
                        RingWidth = 8,
                        OuterRingWidth = 4,
                        BodyFadeOut = true,
                        Style = BeaconEffectStyles.Pulse
                    };
                    // The cast throws InvalidCastException if the application's main form is not a
                    // MainForm.
                    var mainForm = ((MainForm)MainHost.Current.ApplicationContext.MainForm);
                    mainForm.LocusEffectsProvider.AddLocusEffect(_heartBeatPreviewLocusEffect);
                }
                return _heartBeatPreviewLocusEffect;
            }
        }
    }
}
