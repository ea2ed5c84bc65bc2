/*
 * Wraps an SSH private key that Rebex loads from a byte array, a stream or a file path, using the
 * given password; the key is set once and is visible only inside this assembly.
 */
using System.IO;

namespace SyvaZa.Runtime.Configuration
{
	public class FenneTraPrivateKey
	{
		public FenneTraPrivateKey(byte[] data, string password)
		{
			this.PrivateKey = new Rebex.Net.SshPrivateKey(data, password);
		}

		public FenneTraPrivateKey(Stream input, string password)
		{
			this.PrivateKey = new Rebex.Net.SshPrivateKey(input, password);
		}

		public FenneTraPrivateKey(string path, string password)
		{
			this.PrivateKey = new Rebex.Net.SshPrivateKey(path, password);
		}


		internal Rebex.Net.SshPrivateKey PrivateKey { get; }
	}
}
