// Stand-in for Transitions: how far an animation has got after a given time.
namespace Transitions
{
    public interface ITransitionType
    {
        /// <summary>
        /// The share of the way from start to destination (0 to 1) after the given time, and
        /// whether the animation is over.
        /// </summary>
        double GetProgress(int elapsedMilliseconds, out bool completed);
    }
}
