namespace NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine
{
    /// <summary>
    /// The state machine of the layout designer form: it knows the form's information, from which
    /// <see cref="StateMachineControllerHelper"/> handles the user's steps (OK, cancel, a changed
    /// value, a new variant).
    /// </summary>
    internal sealed class StateMachineController
    {
        public LayoutEditorInformation Information { get; private set; }

        public void Initialize(LayoutEditorInformation information)
        {
            Information = information;
        }
    }
}
