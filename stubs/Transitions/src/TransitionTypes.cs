// Stand-in for Transitions: a steady animation and one that starts slowly and speeds up.
namespace Transitions
{
    using System;

    public class TransitionType_Linear : ITransitionType
    {
        private readonly int _duration;

        public TransitionType_Linear(int durationMilliseconds)
        {
            _duration = Math.Max(1, durationMilliseconds);
        }

        public double GetProgress(int elapsedMilliseconds, out bool completed)
        {
            completed = elapsedMilliseconds >= _duration;
            return completed ? 1 : (double)elapsedMilliseconds / _duration;
        }
    }

    public class TransitionType_Acceleration : ITransitionType
    {
        private readonly int _duration;

        public TransitionType_Acceleration(int durationMilliseconds)
        {
            _duration = Math.Max(1, durationMilliseconds);
        }

        // Constant acceleration from rest: the distance grows with the square of the time.
        public double GetProgress(int elapsedMilliseconds, out bool completed)
        {
            completed = elapsedMilliseconds >= _duration;
            var t = completed ? 1 : (double)elapsedMilliseconds / _duration;
            return t * t;
        }
    }
}
