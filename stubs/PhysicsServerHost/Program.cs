// Stand-in for the measurement server program, which can't be had here: it serves the stand-in
// server of stubs/Agilent.SAPhysics over .NET remoting on TCP until it is stopped.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Agilent.Physics;
using Agilent.SAPhysics;

namespace PhysicsServerHost
{
	public static class Program
	{
		/// <summary>
		/// Serves on the port given as the only argument, 3574 by default.
		/// </summary>
		public static void Main( string[] args)
		{
			int port = args.Length > 0 ? int.Parse( args[0]) : 3574;
			// Full, so that clients can hand in their handlers (shim delegates) and parameters.
			BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
			formatter.TypeFilterLevel = TypeFilterLevel.Full;
			Hashtable properties = new Hashtable();
			properties["port"] = port;
			ChannelServices.RegisterChannel( new TcpChannel( properties, null, formatter), false);
			RemotingServices.Marshal( new PhysicsServer(), typeof( IPhysicsServer).ToString());

			Console.WriteLine( "Stand-in physics server ready on port " + port);
			Thread.Sleep( Timeout.Infinite);
		}
	}
}
