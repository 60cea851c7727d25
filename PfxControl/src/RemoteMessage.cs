/*
 * Passes a byte-array request to the subscribed handlers and returns the reply; as a
 * MarshalByRefObject it can be called through remoting.
 */
using System;
using System.Runtime.CompilerServices;
namespace PfxControl
{
	public class RemoteMessage : MarshalByRefObject
	{
		public delegate byte[] CallHandler(byte[] data);
		private	CallHandler	handler;

		public event CallHandler eventCall
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { handler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { handler -= value; }
		}

		public byte[] Call(byte[] data)
		{
			return handler(data);
		}
		
	}
}
