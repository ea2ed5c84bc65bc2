using System;

namespace TordaLor.ClientRuntime {
	/// <summary>
	/// Wrapper für <see cref="IClientProgressNotify"/>.
	/// </summary>
	public class ClientProgressNotifyWrapper : IClientProgressNotify {

		private readonly ClientProgressNotify _handler;

		/// <summary>
		/// Wrapper für einen konkreten Event-Handler.
		/// </summary>
		/// <param name="handler"></param>
		public ClientProgressNotifyWrapper(ClientProgressNotify handler) {
			if (handler == null) {
				throw new ArgumentNullException("handler");
			}
			_handler = handler;
		}

		/// <summary>
		/// Ist <c>true</c>, wenn die Bearbeitung eines verarbeiteten Auftrags abgebrochen werden soll.
		/// </summary>
		bool IClientProgressNotify.WantCancel { get => _handler(); }
	}
}
