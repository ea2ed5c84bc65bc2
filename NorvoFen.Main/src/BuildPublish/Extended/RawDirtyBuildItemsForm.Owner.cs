namespace NorvoFen.Main.BuildPublish.Extended
{
    public partial class RawDirtyBuildItemsForm
    {
        /// <summary>Whether the form is filling its lists (the content controls then ignore their change events).</summary>
        public bool IsDuringFill => _duringFill;

        /// <summary>The dirty pages the form shows.</summary>
        public BuildPageDirtyInMemoryManager PageDirtyManager => _pageDirtyManager;

        /// <summary>The dirty file jobs the form shows.</summary>
        public BuildJobDirtyInMemoryManager JobDirtyManager => _jobDirtyManager;
    }
}
