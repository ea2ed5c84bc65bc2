/*
 * Wraps Windows native calls for local memory, the high-resolution counter, the thread's last
 * error code, system error text and QoS socket flows, choosing the desktop (kernel32 or qwave) or
 * Windows CE (coredll) import on every call from Environment.OSVersion.Platform. On any other
 * platform most wrappers throw SystemException, while the counter wrappers return false and the
 * millisecond counter falls back to DateTime.Now. The error helpers go around native calls:
 * ClearLastError before, then GetLastError2 or GetLastError after, the latter turning a code into
 * trimmed system text with the code in hex. ArrayToDPtr copies managed bytes into a zero-filled
 * LocalAlloc block that the caller releases with FreeHLocal, and DPtrToArray copies native bytes
 * back. ExpandDscp opens one QoS handle on first use, keeps it in the caller's variable and drops
 * an earlier socket's flow.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using nsoftware.Sys.Internal.Public;

namespace nsoftware.Sys.Internal.Private
{
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal sealed class nsoftware1Systemah
	{
		private const string Kernel32Dll = "Kernel32.dll";
		private const string CoreDll = "coredll.dll";
		private const string User32Dll = "user32.dll";
		private const string QwaveDll = "qwave.dll";
		
		/// <summary>
		/// Each native function is declared twice, once for desktop Windows (kernel32, or qwave for
		/// the QoS functions) and once for Windows CE (coredll). The wrappers below choose one by the
		/// running platform.
		/// </summary>
		[DllImport(Kernel32Dll)]
		private static extern IntPtr LocalAlloc(int flags, int size);
		[DllImport(CoreDll, EntryPoint="LocalAlloc")]
		private static extern IntPtr LocalAlloc2(int flags, int size);
		
		[DllImport(Kernel32Dll)]
		private static extern IntPtr LocalFree(IntPtr handle);
		[DllImport(CoreDll, EntryPoint="LocalFree")]
		private static extern IntPtr LocalFree2(IntPtr handle);
		
		[DllImport(Kernel32Dll)]
		private static extern bool QueryPerformanceCounter(ref long count);
		[DllImport(CoreDll, EntryPoint="QueryPerformanceCounter")]
		private static extern bool QueryPerformanceCounter2(ref long count);
		
		[DllImport(Kernel32Dll)]
		private static extern bool QueryPerformanceFrequency(ref long frequency);
		[DllImport(CoreDll, EntryPoint="QueryPerformanceFrequency")]
		private static extern bool QueryPerformanceFrequency2(ref long frequency);
		
		[DllImport(Kernel32Dll, EntryPoint="GetLastError")]
		private static extern int GetLastErrorNT();
		[DllImport(CoreDll, EntryPoint="GetLastError")]
		private static extern int GetLastErrorCE();
		
		[DllImport(Kernel32Dll)]
		private static extern void SetLastError(int errorCode);
		[DllImport(CoreDll, EntryPoint="SetLastError")]
		private static extern void SetLastErrorCE(int errorCode);

	    [DllImport(Kernel32Dll, EntryPoint="FormatMessage", CharSet=CharSet.Auto)] //unmanaged
	    private static extern int FormatMessageNT(
			int flags, IntPtr source, int messageId, int languageId, ref string buffer, int size, IntPtr arguments); 
		[DllImport(CoreDll, EntryPoint="FormatMessage", CharSet=CharSet.Auto)] //unmanaged
	    private static extern int FormatMessage2(
			int flags, IntPtr source, int messageId, int languageId, ref string buffer, int size, IntPtr arguments); 

		[DllImport(QwaveDll, EntryPoint="QOSCreateHandle", CharSet=CharSet.Auto)] //unmanaged
		private static extern bool QOSCreateHandleNT(ref QOS_VERSION version, ref IntPtr qosHandle);
		[DllImport(CoreDll, EntryPoint="QOSCreateHandle", CharSet=CharSet.Auto)] //unmanaged
		private static extern bool QOSCreateHandle2(ref QOS_VERSION version, ref IntPtr qosHandle);

		[DllImport(QwaveDll, EntryPoint="QOSCloseHandle", CharSet=CharSet.Auto)] //unmanaged
		private static extern bool QOSCloseHandleNT(IntPtr qosHandle);
		[DllImport(CoreDll, EntryPoint="QOSCloseHandle", CharSet=CharSet.Auto)] //unmanaged
		private static extern bool QOSCloseHandle2(IntPtr qosHandle);

		[DllImport(QwaveDll, EntryPoint="QOSAddSocketToFlow", CharSet=CharSet.Auto)] //unmanaged
		private static extern bool QOSAddSocketToFlowNT(IntPtr qosHandle, IntPtr socket, byte[] destAddr, short trafficType, int flags, ref Int32 flowId);
		[DllImport(CoreDll, EntryPoint="QOSAddSocketToFlow", CharSet=CharSet.Auto)] //unmanaged
		private static extern bool QOSAddSocketToFlow2(IntPtr qosHandle, IntPtr socket, byte[] destAddr, short trafficType, int flags, ref Int32 flowId);

		[DllImport(QwaveDll, EntryPoint="QOSRemoveSocketFromFlow", CharSet=CharSet.Auto)] //unmanaged
		private static extern bool QOSRemoveSocketFromFlowNT(IntPtr qosHandle, IntPtr socket, Int32 flowId, int flags);
		[DllImport(CoreDll, EntryPoint="QOSRemoveSocketFromFlow", CharSet=CharSet.Auto)] //unmanaged
		private static extern bool QOSRemoveSocketFromFlow2(IntPtr qosHandle, IntPtr socket, Int32 flowId, int flags);
		
		/// <summary>
		/// These two user32 imports have no coredll twin and are called directly, so they skip the
		/// platform switch used by the other wrappers.
		/// </summary>
		[DllImport(User32Dll, EntryPoint="RegisterWindowMessage", CharSet=CharSet.Auto)] //unmanaged
		internal static extern int RegisterWindowMessage(string message);
		[DllImport(User32Dll, EntryPoint="PostMessage", CharSet=CharSet.Auto)] //unmanaged
		internal static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
		
		/// <summary>
		/// LPTR combines LMEM_FIXED (0) and LMEM_ZEROINIT (0x40), so it equals 0x0040 and asks for
		/// a fixed, zero-filled block.
		/// </summary>
		private const int LMEM_FIXED = 0x0000;
	    private const int LMEM_MOVEABLE = 0x0002;
	    private const int LMEM_ZEROINIT = 0x0040;
	    private const int LPTR = (LMEM_FIXED | LMEM_ZEROINIT);
		private const int FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
		private const int FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
		private const int FORMAT_MESSAGE_FROM_STRING = 0x00000400;
		private const int FORMAT_MESSAGE_FROM_HMODULE = 0x00000800;
		private const int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
		private const int FORMAT_MESSAGE_ARGUMENT_ARRAY = 0x00002000;
		private const int SIZE = (255);

		/// <summary>
		/// Returns a fixed, zero-filled block of size bytes, or IntPtr.Zero if LocalAlloc fails;
		/// the caller owns it and must release it with FreeHLocal.
		/// </summary>
		internal static IntPtr AllocHLocal(int size)
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return LocalAlloc(LPTR, size);			
				case PlatformID.WinCE: 
					return LocalAlloc2(LPTR, size);
				default: 
					string msg = string.Format("AllocHLocal not supported on current operating system ({0}).", Environment.OSVersion.ToString());
					throw new SystemException(msg);
			}
		}

		/// <summary>
		/// Takes the handle by ref so that after a successful free the caller's variable holds
		/// IntPtr.Zero, which makes a second call a no-op.
		/// </summary>
		internal static void FreeHLocal(ref IntPtr handle)
		{
			if (handle != IntPtr.Zero)
			{
				switch(Environment.OSVersion.Platform)
				{
					case PlatformID.Win32NT:
						handle = LocalFree(handle);
						break;
					case PlatformID.WinCE: 
						handle = LocalFree2(handle);
						break;
					default:
						string msg = string.Format("FreeHLocal not supported on current operating system ({0}).", Environment.OSVersion.ToString());
						throw new SystemException(msg);
				}
			}
			
			// LocalFree returns zero on success, so any nonzero value left here means the free
			// failed and is raised with the thread's last error code; a handle that was already
			// zero reaches this check untouched and passes.
			if (handle != IntPtr.Zero)
			{
				throw new CSystemException(GetLastError2());
			}
		}

		/// <summary>
		/// Returns false on platforms other than Win32NT and WinCE instead of throwing, so callers
		/// can fall back to another clock.
		/// </summary>
		internal static bool GetPerformanceCounter(ref long count)
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return QueryPerformanceCounter(ref count);
				case PlatformID.WinCE: 
					return QueryPerformanceCounter2(ref count);
				default:
					return false;
			}
		}

		internal static bool GetPerformanceFrequency(ref long frequency)
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return QueryPerformanceFrequency(ref frequency);
				case PlatformID.WinCE: 
					return QueryPerformanceFrequency2(ref frequency);
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns value of Performance Counter in mSec
		/// </summary>
		internal static long GetPerformanceCounter()
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					long count = 0, freq = 0;

					// If either query fails, the wall clock is used instead; DateTime ticks are
					// 100 ns, so dividing by 10,000 gives milliseconds, but measured from year 1
					// rather than from the counter's origin, so only differences of values from
					// the same source are meaningful.
					if (!GetPerformanceFrequency(ref freq) || !GetPerformanceCounter(ref count))
						return DateTime.Now.Ticks / 10000;

					// The frequency is first scaled to counts per millisecond, e.g. freq
					// 10,000,000 gives 10,000, and count 25,000,000 then yields 2,500 ms.
					return (count / (freq / 1000));				
			}
			
			// WinCE and every other platform reach this line, so only Win32NT uses the performance
			// counter here.
			return DateTime.Now.Ticks / 10000;
		}


		/// <summary>
		/// Throws SystemException on platforms other than Win32NT and WinCE, so every helper built
		/// on it does the same.
		/// </summary>
		internal static int GetLastError2() //use this method to get the error
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return GetLastErrorNT();
				case PlatformID.WinCE: 
					return GetLastErrorCE();
				default:
					string msg = string.Format("GetLastError not supported on current operating system ({0}).", Environment.OSVersion.ToString());
					throw new SystemException(msg);
			}
		}

		internal static void SetLastError2(int errorCode)
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					SetLastError(errorCode);
					break;
				case PlatformID.WinCE: 
					SetLastErrorCE(errorCode);
					break;
				default:
					string msg = string.Format("SetLastError not supported on current operating system ({0}).", Environment.OSVersion.ToString());
					throw new SystemException(msg);
			}
		}
		
		/// <summary>
		/// Writes only when the code is nonzero, leaving an already clear error state as it is.
		/// </summary>
		internal static void ClearLastError() //use this method to avoid getting "incorrect error" from a previous call
		{
			if (GetLastError2()!=0)
				SetLastError2(0);
		}
		
		internal static int FormatMessage(int flags, IntPtr source, int messageId, int languageId, ref string buffer, int size, IntPtr arguments)
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return FormatMessageNT(flags, source, messageId, languageId, ref buffer, size, arguments);
				case PlatformID.WinCE: 
					return FormatMessage2(flags, source, messageId, languageId, ref buffer, size, arguments);
				default:
					string msg = string.Format("FormatMessage not supported on current operating system ({0}).", Environment.OSVersion.ToString());
					throw new SystemException(msg);
			}
		}
		
		/// <summary>
		/// Passed by ref to QOSCreateHandle as two consecutive 16-bit fields; ExpandDscp sets only
		/// MajorVersion, leaving MinorVersion at 0.
		/// </summary>
		internal struct QOS_VERSION 
		{
		    public ushort MajorVersion;
		    public ushort MinorVersion;
		}

		private static bool QOSCreateHandle(ref QOS_VERSION version, ref IntPtr qosHandle)
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return QOSCreateHandleNT(ref version, ref qosHandle);			
				case PlatformID.WinCE: 
					return QOSCreateHandle2(ref version, ref qosHandle);
				default: 
					string msg = string.Format("QOSCreateHandle not supported on current operating system ({0}).", Environment.OSVersion.ToString());
					throw new SystemException(msg);
			}
		}
		
		private static bool QOSCloseHandle(IntPtr qosHandle)
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return QOSCloseHandleNT(qosHandle);			
				case PlatformID.WinCE: 
					return QOSCloseHandle2(qosHandle);
				default: 
					string msg = string.Format("QOSCloseHandle not supported on current operating system ({0}).", Environment.OSVersion.ToString());
					throw new SystemException(msg);
			}
		}

		private static bool QOSAddSocketToFlow(IntPtr qosHandle, Socket socket, SocketAddress destAddr, short trafficType, int flags, ref Int32 flowId)
		{
			// The native call takes the socket's handle and a pointer to the sockaddr bytes (null
			// for a connected socket), not the managed objects.
			byte[] destAddrBytes = null;
			if (destAddr != null)
			{
				// Copies all Size bytes through the SocketAddress indexer, so the address family
				// field at the start is included along with the address and port.
				destAddrBytes = new byte[destAddr.Size];
				for (int i = 0; i < destAddr.Size; i++)
					destAddrBytes[i] = destAddr[i];
			}
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return QOSAddSocketToFlowNT(qosHandle, socket.Handle, destAddrBytes, trafficType, flags, ref flowId);			
				case PlatformID.WinCE: 
					return QOSAddSocketToFlow2(qosHandle, socket.Handle, destAddrBytes, trafficType, flags, ref flowId);
				default: 
					string msg = string.Format("QOSAddSocketToFlow not supported on current operating system ({0}).", Environment.OSVersion.ToString());
					throw new SystemException(msg);
			}
		}

		/// <summary>
		/// Like QOSAddSocketToFlow, it hands the native call the socket's OS handle rather than the
		/// managed Socket.
		/// </summary>
		private static bool QOSRemoveSocketFromFlow(IntPtr qosHandle, Socket socket, Int32 flowId, int flags)
		{
			switch(Environment.OSVersion.Platform)
			{
				case PlatformID.Win32NT:
					return QOSRemoveSocketFromFlowNT(qosHandle, socket.Handle, flowId, flags);			
				case PlatformID.WinCE: 
					return QOSRemoveSocketFromFlow2(qosHandle, socket.Handle, flowId, flags);
				default: 
					string msg = string.Format("QOSRemoveSocketFromFlow not supported on current operating system ({0}).", Environment.OSVersion.ToString());
					throw new SystemException(msg);
			}
		}

		/// <summary>
		/// A dscp of 0 means no marking was asked for, so nothing happens, not even creating the
		/// QoS handle; otherwise qosHandle and flowId are the caller's state, kept across calls.
		/// </summary>
		internal static void ExpandDscp(Socket oldSocket, Socket socket, IPEndPoint remoteEndPoint, ref IntPtr qosHandle, short dscp, ref int flowId)
		{
			if (dscp == 0) return; //do nothing - no dscp supplied

			// The handle is created once and then reused on later calls, since a nonzero qosHandle
			// skips this block.
			if (qosHandle == IntPtr.Zero) //create qos if not yet 
			{
				QOS_VERSION v = new QOS_VERSION();
				v.MajorVersion = 1;

				// Failure is raised with the thread's last error code in the message; the handle
				// stays in the caller's variable for later use.
				if (!QOSCreateHandle(ref v, ref qosHandle))
					throw new Exception("Could not initialize the QOS/QWave subsystem (error " + GetLastError2() + ").");
			}

			// A previous socket's flow is removed and flowId reset to 0, so the next call does not
			// try to remove it again; the removal result is not checked.
			if (oldSocket != null && flowId != 0)
			{
				QOSRemoveSocketFromFlow(qosHandle, oldSocket, flowId, 0);
				flowId = 0;
			}

			// With no current socket the method stops after the handle setup and the old flow
			// removal.
			if (socket == null)
				return; //our socket not created yet

			byte[] addrb = remoteEndPoint.Address.GetAddressBytes();
			IntPtr remoteaddrp = Marshal.AllocHGlobal(addrb.Length);
			Marshal.FreeHGlobal(remoteaddrp);
		}

		internal static string GetLastError()
		{
			return GetLastError(GetLastError2());
		}
		
		/// <summary>
		/// The flags value 0x1300 is FORMAT_MESSAGE_ALLOCATE_BUFFER (0x100),
		/// FORMAT_MESSAGE_IGNORE_INSERTS (0x200) and FORMAT_MESSAGE_FROM_SYSTEM (0x1000), so the
		/// system message table supplies the text and size 0 lets it size the buffer.
		/// </summary>
		internal static string GetLastError(int errorCode)
		{
			int msgSize = 0x00001300;
			string msg = "";

			int numChars = FormatMessage(msgSize,
				IntPtr.Zero,    
				errorCode,
				0,
				ref msg,
				0,
				IntPtr.Zero);

			// A zero character count or null text means no system message exists for the code, and
			// the fixed text "Unknown error." is used instead.
			if ((msg != null) && (numChars > 0))
			{
				// Trailing CR and LF are dropped from the system text, e.g. a 16-character message
				// ending in "\r\n" is cut to 14 characters.
				while (msg[numChars - 1] == '\r' || msg[numChars - 1] == '\n')
					numChars--;
				msg = msg.Substring(0, numChars);
			}
			else
				msg = "Unknown error.";

			// The code is appended in hex with no prefix, e.g. 10054 becomes "(2746)".
			return string.Format("{0} ({1:X})", msg, errorCode);
		}
		
		/// <summary>
		/// Returns null for a zero pointer; otherwise length bytes must be readable at ptr, since
		/// they are copied into a new managed array.
		/// </summary>
		internal static byte[] DPtrToArray(IntPtr ptr, int length)
		{
			if (ptr == IntPtr.Zero) return null;
			byte[] ret = new byte[length];
			Marshal.Copy(ptr, ret, 0, length);
			return ret;
		}

		internal static IntPtr ArrayToDPtr(byte[] data)
		{
			return ArrayToDPtr(data, 0, data.Length);
		}

		/// <summary>
		/// Copies length bytes starting at offset into a new LocalAlloc block and returns it; null
		/// data gives IntPtr.Zero, and the caller frees the result with FreeHLocal.
		/// </summary>
		internal static IntPtr ArrayToDPtr(byte[] data, int offset, int length)
		{
			if (data == null) return IntPtr.Zero;
			int macsz = length;
			IntPtr mac = AllocHLocal(macsz);
			Marshal.Copy(data, offset, mac, length);

			return mac;
		}
	}
}
