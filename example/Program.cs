/*
 * Main waits on a countdown that starts at four: one signal from the request-type list, one from
 * each of the two child requests and one from the batch. The server reaches each handler through
 * its shim, so the TCP server channel must be registered before any request is made.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Agilent.Physics;
using Agilent.Physics.Batch;
using Agilent.Physics.RequestTypesList;

namespace Example
{
	/// <summary>
	/// Connects to the server at the "host:port" given, lists its request types and runs a batch
	/// of two requests.
	/// </summary>
	public static class Program
	{
		public static int Main( string[] args)
		{
			// Events come back through calls to the shims, so the program serves a channel of its own.
			BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
			// Full filter level lets incoming calls carry any serializable type, such as the event
			// args.
			formatter.TypeFilterLevel = TypeFilterLevel.Full;
			Hashtable properties = new Hashtable();
			// Port 0 lets the system choose any free port for the callback channel.
			properties["port"] = 0;
			ChannelServices.RegisterChannel( new TcpChannel( properties, null, formatter), false);

			// Without an argument the factory connects to localhost:3574.
			PhysicsRequestFactory factory = new PhysicsRequestFactory( args.Length > 0 ? args[0] : "localhost:3574");
			Console.WriteLine( "Server version " + factory.ServerVersion);

			CountdownEvent pending = new CountdownEvent( 4);
			RequestTypesListRequest list = (RequestTypesListRequest)factory.ConstructRequest( "RequestTypesList");
			list.Complete += RequestTypesListShim.Create( ( sender, e) =>
			{
				Console.WriteLine( "Request types: " + String.Join( ", ", e.ValidRequestsList));
				pending.Signal();
			});
			list.Process();

			BatchRequest batch = (BatchRequest)factory.ConstructRequest( "Batch");
			for( int i = 0; i < 2; i++)
			{
				IPhysicsRequest request = factory.ConstructRequest( "MixerSetup");
				request.RequestID = Guid.NewGuid();
				request.BaseComplete += PhysicsResultShim.Create( new BaseCompleteEventHandler( ( sender, e) =>
				{
					Console.WriteLine( "Request " + e.RequestID + " complete");
					pending.Signal();
				}));
				batch.Requests.Add( request);
			}
			batch.Complete += EventShim.Create( ( sender, e) =>
			{
				Console.WriteLine( "Batch complete");
				pending.Signal();
			});
			batch.Process();

			// Exit code 0 means all four signals arrived within 30 seconds; 1 means the wait timed
			// out.
			return pending.Wait( 30000) ? 0 : 1;
		}
	}
}
