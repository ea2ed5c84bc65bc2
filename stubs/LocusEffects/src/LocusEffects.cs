// Stand-in for BigMansStuff.LocusEffects: draws attention to a point on the screen. A beacon is
// a ring in a small borderless top-most window (showing the screen beneath it) that beats (shrinks and grows MovementCycles
// times by up to MovementAmplitude pixels) while its colour goes from AnimationStartColor to
// AnimationEndColor, then fades out over LeadOutTime.
namespace BigMansStuff.LocusEffects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public enum BeaconEffectStyles
    {
        HeartBeat
    }

    public abstract class BaseLocusEffect
    {
        public string Name { get; set; }

        public Size InitialSize { get; set; } = new Size(100, 100);

        public int AnimationTime { get; set; } = 2000;

        public int LeadInTime { get; set; }

        public int LeadOutTime { get; set; }

        internal abstract void Paint(Graphics graphics, Rectangle bounds, double elapsed);
    }

    public class BeaconLocusEffect : BaseLocusEffect
    {
        public Color AnimationStartColor { get; set; } = Color.Red;

        public Color AnimationEndColor { get; set; } = Color.DarkRed;

        public Color AnimationOuterColor { get; set; } = Color.Red;

        public int MovementAmplitude { get; set; } = 20;

        public int MovementCycles { get; set; } = 3;

        public int RingWidth { get; set; } = 6;

        public int OuterRingWidth { get; set; } = 2;

        public bool BodyFadeOut { get; set; }

        public BeaconEffectStyles Style { get; set; }

        // elapsed: milliseconds since the effect started, lead-in included.
        internal override void Paint(Graphics graphics, Rectangle bounds, double elapsed)
        {
            var t = progress(elapsed);
            var color = blend(AnimationStartColor, AnimationEndColor, t);
            if (BodyFadeOut)
            {
                color = Color.FromArgb((int)(255 * (1 - t * 0.7)), color);
            }

            var outer = OuterRingWidth + RingWidth;
            var rect = ring(bounds, t);

            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var pen = new Pen(AnimationOuterColor, outer))
            {
                graphics.DrawEllipse(pen, rect);
            }

            using (var pen = new Pen(color, RingWidth))
            {
                graphics.DrawEllipse(pen, rect);
            }
        }

        private double progress(double elapsed) =>
            Math.Max(0, Math.Min(1, (elapsed - LeadInTime) / Math.Max(1, AnimationTime)));

        // The ring's centre line: it beats MovementCycles times by up to MovementAmplitude.
        private RectangleF ring(Rectangle bounds, double t)
        {
            var shrink = MovementAmplitude * Math.Abs(Math.Sin(Math.PI * MovementCycles * t));
            var outer = OuterRingWidth + RingWidth;
            var diameter = Math.Max(RingWidth, (float)(Math.Min(bounds.Width, bounds.Height) - outer - shrink));
            return new RectangleF(
                bounds.X + (bounds.Width - diameter) / 2f,
                bounds.Y + (bounds.Height - diameter) / 2f,
                diameter,
                diameter);
        }

        private static Color blend(Color from, Color to, double t) =>
            Color.FromArgb(
                (int)(from.A + (to.A - from.A) * t),
                (int)(from.R + (to.R - from.R) * t),
                (int)(from.G + (to.G - from.G) * t),
                (int)(from.B + (to.B - from.B) * t));
    }

    public class LocusEffectsProvider : Component
    {
        private readonly Dictionary<string, BaseLocusEffect> _effects =
            new Dictionary<string, BaseLocusEffect>(StringComparer.OrdinalIgnoreCase);

        public LocusEffectsProvider()
        {
        }

        public LocusEffectsProvider(IContainer container)
        {
            container?.Add(this);
        }

        // Nothing to prepare here: each effect makes its own window when it is shown.
        public void Initialize()
        {
        }

        public void AddLocusEffect(BaseLocusEffect effect)
        {
            _effects[effect.Name] = effect;
        }

        /// <summary>
        /// Shows the named effect centred on the screen point; an unknown name throws.
        /// </summary>
        public void ShowLocusEffect(Form activatorForm, Point locusScreenPoint, string effectName)
        {
            if (!_effects.TryGetValue(effectName ?? string.Empty, out var effect))
            {
                throw new ArgumentException($"No locus effect named '{effectName}' was added.", nameof(effectName));
            }

            new EffectWindow(effect, locusScreenPoint).Show(activatorForm);
        }

        private sealed class EffectWindow : Form
        {
            private const int TickMilliseconds = 30;

            private readonly BaseLocusEffect _effect;
            private readonly Timer _timer = new Timer { Interval = TickMilliseconds };
            private readonly DateTime _start = DateTime.UtcNow;
            private readonly Bitmap _background;

            public EffectWindow(BaseLocusEffect effect, Point center)
            {
                _effect = effect;

                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(
                    center.X - effect.InitialSize.Width / 2,
                    center.Y - effect.InitialSize.Height / 2,
                    effect.InitialSize.Width,
                    effect.InitialSize.Height);

                // The window shows what was on the screen beneath it, so only the ring stands out.
                _background = new Bitmap(Width, Height);
                using (var g = Graphics.FromImage(_background))
                {
                    g.CopyFromScreen(Location, Point.Empty, Size);
                }
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);

                _timer.Tick += (s, e) => tick();
            }

            protected override bool ShowWithoutActivation => true;

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                _timer.Start();
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
                e.Graphics.DrawImageUnscaled(_background, 0, 0);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                _effect.Paint(e.Graphics, ClientRectangle, elapsed);
            }

            private double elapsed => (DateTime.UtcNow - _start).TotalMilliseconds;

            private void tick()
            {
                var total = _effect.LeadInTime + _effect.AnimationTime + _effect.LeadOutTime;
                var fadeFrom = _effect.LeadInTime + _effect.AnimationTime;
                if (elapsed >= total)
                {
                    _timer.Stop();
                    Close();
                    return;
                }

                Opacity = elapsed <= fadeFrom || _effect.LeadOutTime <= 0
                    ? 1
                    : 1 - (elapsed - fadeFrom) / _effect.LeadOutTime;
                Invalidate();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _timer.Dispose();
                    _background.Dispose();
                }

                base.Dispose(disposing);
            }
        }
    }
}
