using System;

namespace LorriLin.ClientRuntime.Main
{
    public interface IPhpFileTransferClientProgressNotify
    {
        /// <summary>
        /// Wird von (externen) Programmen auf true gesetzt,
        /// wenn der Benutzer was sagt.
        /// Dann Abbruchen
        /// </summary>
        bool WantCancel { get; }

        /// <summary>
        /// Wird bei Fortschritt aufgerufen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void OnProgress(object sender, EventArgs args);
    }

    public delegate bool PhpFileTransferClientProgressNotify();
}
