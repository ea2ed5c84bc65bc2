/*
 * A plug-in module hooked into rendering. It returns text for each item, is told when a job has
 * been processed, and returns an object for each named action.
 */
namespace NorvoFen.PlugInConnector
{
    public interface IRenderingPipelineExtender : IPlugInModule
    {
        string OnRenderItem(string textToRender, string contextName, object context);
        void OnProcessedJob(string contextName, object context);
        object OnAction(string contextName, object context);
    }
}
