// Stand-in for Transitions: moves int, float and double properties of objects (usually
// controls) from their current values to destination values over time. On a thread with a
// message loop it runs on a WinForms timer, so property setters and the completed event run
// on that thread; elsewhere a pool timer ticks and controls are set through Invoke.
namespace Transitions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class Transition
    {
        private const int TickMilliseconds = 15;

        private readonly ITransitionType _type;
        private readonly List<Target> _targets = new List<Target>();
        private readonly Stopwatch _watch = new Stopwatch();
        private System.Windows.Forms.Timer _formsTimer;
        private System.Threading.Timer _threadTimer;
        private int _finished;

        // Keeps running transitions (and so their timers) from being collected.
        private static readonly HashSet<Transition> _running = new HashSet<Transition>();

        public class Args : EventArgs
        {
        }

        public event EventHandler<Args> TransitionCompletedEvent;

        public Transition(ITransitionType transitionType)
        {
            _type = transitionType ?? throw new ArgumentNullException(nameof(transitionType));
        }

        public static void run(object target, string propertyName, object destinationValue, ITransitionType transitionType)
        {
            var transition = new Transition(transitionType);
            transition.add(target, propertyName, destinationValue);
            transition.run();
        }

        public void add(object target, string propertyName, object destinationValue)
        {
            var property = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (property == null || !property.CanRead || !property.CanWrite)
            {
                throw new ArgumentException($"'{propertyName}' is no read- and writable property of {target.GetType().FullName}.", nameof(propertyName));
            }

            var type = property.PropertyType;
            // Only int, float and double properties are accepted here, and any other type throws
            // an ArgumentException; the Transitions library also animates Color and string
            // properties, which this stub rejects.
            if (type != typeof(int) && type != typeof(float) && type != typeof(double))
            {
                throw new ArgumentException($"Property '{propertyName}' has type {type.Name}; only int, float and double can be animated.", nameof(propertyName));
            }

            _targets.Add(new Target
            {
                Object = target,
                Property = property,
                Destination = Convert.ToDouble(destinationValue)
            });
        }

        public void run()
        {
            foreach (var target in _targets)
            {
                target.Start = Convert.ToDouble(get(target));
            }

            lock (_running)
            {
                _running.Add(this);
            }

            _watch.Start();

            if (Application.MessageLoop)
            {
                _formsTimer = new System.Windows.Forms.Timer { Interval = TickMilliseconds };
                _formsTimer.Tick += (s, e) => tick();
                _formsTimer.Start();
            }
            else
            {
                _threadTimer = new System.Threading.Timer(_ => tick(), null, 0, TickMilliseconds);
            }
        }

        private void tick()
        {
            if (Volatile.Read(ref _finished) != 0)
            {
                return;
            }

            var progress = _type.GetProgress((int)_watch.ElapsedMilliseconds, out var completed);

            foreach (var target in _targets)
            {
                set(target, target.Start + (target.Destination - target.Start) * progress);
            }

            if (completed && Interlocked.Exchange(ref _finished, 1) == 0)
            {
                _formsTimer?.Stop();
                _formsTimer?.Dispose();
                _threadTimer?.Dispose();
                _watch.Stop();
                lock (_running)
                {
                    _running.Remove(this);
                }

                TransitionCompletedEvent?.Invoke(this, new Args());
            }
        }

        private static object get(Target target)
        {
            object value = null;
            onOwnerThread(target.Object, () => value = target.Property.GetValue(target.Object, null));
            return value;
        }

        private static void set(Target target, double value)
        {
            var type = target.Property.PropertyType;
            object converted = type == typeof(int)
                ? (int)Math.Round(value)
                : type == typeof(float) ? (object)(float)value : value;

            onOwnerThread(target.Object, () => target.Property.SetValue(target.Object, converted, null));
        }

        private static void onOwnerThread(object target, Action action)
        {
            if (target is Control control && control.IsHandleCreated && control.InvokeRequired)
            {
                if (!control.IsDisposed)
                {
                    control.Invoke(action);
                }
            }
            else
            {
                action();
            }
        }

        private sealed class Target
        {
            public object Object;
            public PropertyInfo Property;
            public double Start;
            public double Destination;
        }
    }
}
