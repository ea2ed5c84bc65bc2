/*
 * Declares the internal HitTestHelper class, which has no members.
 */
namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendBase
{
    internal class HitTestHelper
    {

    }
}
