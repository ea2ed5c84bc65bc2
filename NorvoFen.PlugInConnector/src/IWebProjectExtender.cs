/*
 * Returns untyped web project actions. Unlike the other extenders, it does not extend
 * IPlugInModule.
 */
namespace NorvoFen.PlugInConnector
{
    public interface IWebProjectExtender
    {
        object[] GetWebProjectSimpleActionsToPerform();
    }
}
