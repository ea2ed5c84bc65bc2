/*
 * Declares two internal classes, the sealed HitTestController and HitTestHelper, both without
 * members.
 */
namespace SolsaRel.Specialized.HeaderArticle.Selection {

    // Hit-Test Typen
    internal sealed class HitTestController {}
    internal class HitTestHelper {}
}
