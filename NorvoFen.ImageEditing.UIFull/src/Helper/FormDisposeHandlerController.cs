using System;
using System.ComponentModel;

namespace NorvoFen.ImageEditing.UIFull.Helper
{
    /// <summary>
    /// Form dispose handler controller
    /// </summary>
    internal sealed class FormDisposeHandlerController
    {
        /// <summary>
        /// Action delegate
        /// </summary>
        public delegate void ActionDelegate();

        /// <summary>
        /// MyDisposable instance
        /// </summary>
        private MyDisposable _myDisposable;

        /// <summary>
        /// Connects the dispose action all control are disposed in form; eq when form close.
        /// </summary>
        /// <param name="components">The form container reference.</param>
        /// <param name="action">The action.</param>
        public void Connect(ref IContainer components, ActionDelegate action)
        {
            if (components == null)
                components = new Container();

            _myDisposable = new MyDisposable(action);

            components.Add(new Disposer(OnDispose));
        }

        /// <summary>
        /// Called when [dispose].
        /// </summary>
        private void OnDispose(bool disposing)
        {
            _myDisposable.Dispose();
        }

        /// <summary>
        /// Class Disposer.
        /// </summary>
        internal class Disposer : Component
        {
            /// <summary>
            /// _dispose Action
            /// </summary>
            private readonly Action<bool> _dispose;

            /// <summary>
            /// Initializes a new instance of the <see cref="Disposer"/> class.
            /// </summary>
            /// <param name="disposeCallback">The dispose callback.</param>
            internal Disposer(Action<bool> disposeCallback)
            {
                _dispose = disposeCallback;
            }

            /// <summary>
            /// Releases the unmanaged resources used by the component and optionally releases the managed resources.
            /// </summary>
            /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
                _dispose(disposing);
            }
        }

        /// <summary>
        /// MyDisposable.
        /// </summary>
        /// <seealso cref="System.IDisposable" />
        public class MyDisposable : IDisposable
        {
            /// <summary>
            /// _owner action delegate
            /// </summary>
            private readonly ActionDelegate _owner;

            /// <summary>
            /// Initializes a new instance of the <see cref="MyDisposable"/> class.
            /// </summary>
            /// <param name="owner">The reference to owner.</param>
            public MyDisposable(ActionDelegate owner)
            {
                _owner = owner;
            }

            #region Implementation of IDisposable

            /// <summary>
            /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            /// </summary>
            public void Dispose()
            {
                _owner?.Invoke();
            }

            #endregion
        }
    }
}
