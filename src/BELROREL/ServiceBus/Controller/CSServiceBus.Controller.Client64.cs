/*
 * Declares the contracts a service bus client and receiver implement, plus internal callback types
 * built on the bus event-argument classes. The interfaces stack: iMessageClient extends iClient,
 * iBLOBClient extends iMessageClient, and iBLOBReceiver extends iMessageReceiver. So a BLOB client
 * also carries every message-sending and connection member.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;

/// <summary>
/// These delegates sit outside the namespace, so their parameters are named by full type path.
/// Being internal, they can only be used inside this assembly.
/// </summary>
internal delegate void _MessageDelegate(BELROREL.ServiceBus.Controller.EventArgs_BUSMessage arg);
internal delegate void _BLOBDelegate(BELROREL.ServiceBus.Controller.EventArgs_BUSBLOB arg);
internal delegate void _ErrorDelegate(BELROREL.ServiceBus.Controller.EventArgs_BUSError arg);
/// <summary>
/// A callback that takes no argument and returns nothing.
/// </summary>
internal delegate void _VoidVoidDelegate();

namespace BELROREL.ServiceBus.Controller
{
	/// <summary>
	/// The base client contract. It holds the connect address and the source ID, and passes
	/// command/key/value settings through BUSSetting.
	/// </summary>
	public interface iClient
	{
		void ConnectTo(string IPAddress);

		string GetConnectIPAddress();

		void SetSourceID(string SourceID);

		string SetUniqueSourceID(string SourceID);

		string GetSourceID();

		/// <summary>
		/// UnmanagedType.U1 marshals the bool as a single byte instead of the default four-byte
		/// Win32 BOOL. The same rule applies to every bool return and parameter marked this way
		/// below.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool SetTcpNoDelay([MarshalAs(UnmanagedType.U1)] bool bSet);

		[return: MarshalAs(UnmanagedType.U1)]
		bool BUSSetting(uint Command, string Key, string Value);
	};

	public interface iMessageClient : BELROREL.ServiceBus.Controller.iClient
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsOnline(string TargetID);

		/// <summary>
		/// The Send overloads differ only in whether they take a ref AckMessage for returned text
		/// and whether they take a msTimeOut value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool Send(string TargetID, uint Command, string Message, ref string AckMessage, int msTimeOut);

		[return: MarshalAs(UnmanagedType.U1)]
		bool Send(string TargetID, uint Command, string Message, int msTimeOut);

		[return: MarshalAs(UnmanagedType.U1)]
		bool Send(string TargetID, uint Command, string Message, ref string AckMessage);

		[return: MarshalAs(UnmanagedType.U1)]
		bool Send(string TargetID, uint Command, string Message);

		[return: MarshalAs(UnmanagedType.U1)]
		bool Post(string TargetID, uint Command, string Message);

		[return: MarshalAs(UnmanagedType.U1)]
		bool Forward(string TargetID, uint Command, string Message);
	};

	public interface iMessageReceiver
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool Subscribe(uint Command, int msTimeOut);

		[return: MarshalAs(UnmanagedType.U1)]
		bool Subscribe(uint Command);

		void StartWait();

		void StopWait();

		/// <summary>
		/// Handlers are registered per command code, the same uint that Subscribe takes.
		/// </summary>
		void OnMessage(uint Command, EventHandler<BELROREL.ServiceBus.Controller.EventArgs_BUSMessage> Handler);
	};

	public interface iBLOBClient : BELROREL.ServiceBus.Controller.iMessageClient
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage, ref byte[] AckBLOB, int msTimeOut);

		[return: MarshalAs(UnmanagedType.U1)]
		bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage, ref byte[] AckBLOB);

		[return: MarshalAs(UnmanagedType.U1)]
		bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref string AckMessage);

		[return: MarshalAs(UnmanagedType.U1)]
		bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB, ref byte[] AckBLOB);

		[return: MarshalAs(UnmanagedType.U1)]
		bool SendBLOB(string TargetID, uint Command, string Message, byte[] BLOB);

		/// <summary>
		/// These overloads leave out the Message text and carry only the byte payload.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool SendBLOB(string TargetID, uint Command, byte[] BLOB, ref byte[] AckBLOB);

		[return: MarshalAs(UnmanagedType.U1)]
		bool SendBLOB(string TargetID, uint Command, byte[] BLOB);

		[return: MarshalAs(UnmanagedType.U1)]
		bool PostBLOB(string TargetID, uint Command, string Message, byte[] BLOB);

		[return: MarshalAs(UnmanagedType.U1)]
		bool PostBLOB(string TargetID, uint Command, byte[] BLOB);
	};

	public interface iBLOBReceiver : BELROREL.ServiceBus.Controller.iMessageReceiver
	{
		/// <summary>
		/// The BLOB counterpart of OnMessage: it binds a handler to a command code for BLOB events.
		/// </summary>
		void OnBLOB(uint Command, EventHandler<BELROREL.ServiceBus.Controller.EventArgs_BUSBLOB> Handler);
	};
}
