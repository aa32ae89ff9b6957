/*
 * Runs the library against a PhysicsServer reached over TCP remoting inside one test process.
 * RemoteServer, a class fixture, serves it from a second application domain and gives the test
 * domain a loopback channel for callbacks. The tests check that shimmed events arrive in order and
 * still arrive after one-second remoting leases have run out.
 */
using System;
using System.Collections;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Agilent.Physics.RequestTypesList;
using Agilent.SAPhysics;
using Xunit;

namespace Agilent.Physics.Tests
{
	/// <summary>
	/// Serves the stand-in server from a second application domain of this process, on a free
	/// loopback port, and gives this domain a channel of its own for the callbacks.
	/// </summary>
	public class RemoteServer : IDisposable
	{
		private readonly AppDomain m_ServerDomain;
		private readonly TcpChannel m_Channel;

		public RemoteServer()
		{
			// Serve runs inside the new domain, so the served object and its channel live there,
			// and the port comes back through that domain's data.
			m_ServerDomain = Domain( "server", Serve);
			Port = (int)m_ServerDomain.GetData( "port");
			// This domain's own listening channel, which the server needs in order to call back
			// the handlers it is handed.
			m_Channel = LoopbackChannel();
		}

		public int Port { get; private set; }

		/// <summary>
		/// A new application domain set up like this one, which has run each step.
		/// </summary>
		public static AppDomain Domain( string name, params CrossAppDomainDelegate[] steps)
		{
			// Passing the current SetupInformation lets the new domain load the same assemblies,
			// and each step then runs there in the order given.
			AppDomain domain = AppDomain.CreateDomain( name, null, AppDomain.CurrentDomain.SetupInformation);
			foreach( CrossAppDomainDelegate step in steps)
			{
				domain.DoCallBack( step);
			}
			return domain;
		}

		/// <summary>
		/// Serves the stand-in server, and sets "port" in this domain's data.
		/// </summary>
		public static void Serve()
		{
			TcpChannel channel = LoopbackChannel();
			RemotingServices.Marshal( new PhysicsServer(), typeof( IPhysicsServer).ToString());
			AppDomain.CurrentDomain.SetData( "port", new Uri( channel.GetUrlsForUri( "")[0]).Port);
		}

		public static TcpChannel LoopbackChannel()
		{
			BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
			// Full filtering lets incoming calls carry delegates and object references, such as
			// the shimmed handlers.
			formatter.TypeFilterLevel = TypeFilterLevel.Full;
			Hashtable properties = new Hashtable();
			// Port 0 lets the system pick a free port, and Serve reads the chosen one back from
			// the channel's URL.
			properties["port"] = 0;
			properties["bindTo"] = IPAddress.Loopback.ToString();
			TcpChannel channel = new TcpChannel( properties, null, formatter);
			ChannelServices.RegisterChannel( channel, false);
			return channel;
		}

		public void Dispose()
		{
			ChannelServices.UnregisterChannel( m_Channel);
			AppDomain.Unload( m_ServerDomain);
		}
	}

	public class RemoteTests : IClassFixture<RemoteServer>
	{
		private readonly RemoteServer m_Server;

		public RemoteTests( RemoteServer server)
		{
			m_Server = server;
		}

		[Fact]
		public void EventsComeBackOverTcpThroughTheShims()
		{
			PhysicsRequestFactory factory = new PhysicsRequestFactory( "localhost:" + m_Server.Port);
			RequestTypesListRequest request = (RequestTypesListRequest)factory.ConstructRequest( "RequestTypesList");
			// The algorithm must be a remoting proxy, so the events below really cross the TCP
			// channel.
			Assert.True( RemotingServices.IsTransparentProxy( request.Algorithm));
			request.RequestID = Guid.NewGuid();
			Guid completedID = Guid.Empty;
			string[] types = null;
			Events events = new Events();
			request.BaseComplete += PhysicsResultShim.Create( new BaseCompleteEventHandler( ( sender, e) => { completedID = e.RequestID; events.Add( "BaseComplete"); }));
			request.Complete += RequestTypesListShim.Create( ( sender, e) => { types = e.ValidRequestsList; events.Add( "Complete"); });

			request.Process();

			// RequestTypesListAlgorithm raises BaseComplete from base.Run before its own Complete,
			// hence this order. WaitFor gives up after ten seconds and returns whatever it has
			// seen.
			Assert.Equal( new[] { "BaseComplete", "Complete" }, events.WaitFor( 2));
			Assert.Equal( request.RequestID, completedID);
			Assert.Contains( "MixerSetup", types);
		}

		[Fact]
		public void JsonConnectionListsTheRequestTypes()
		{
			PhysicsRequestFactory factory = new PhysicsRequestFactory( "localhost:" + m_Server.Port, true);
			RequestTypesListRequest request = (RequestTypesListRequest)factory.ConstructRequest( "RequestTypesList");
			string[] types = null;
			Events events = new Events();
			request.Complete += RequestTypesListShim.Create( ( sender, e) => { types = e.ValidRequestsList; events.Add( "Complete"); });

			request.Process();

			Assert.Single( events.WaitFor( 1));
			Assert.Contains( "Batch", types);
		}
	}

	/// <summary>
	/// A client and a server in application domains of their own, whose remoting leases last a second.
	/// </summary>
	public class LeaseTests
	{
		[Fact]
		public void EventsStillArriveAfterTheLeaseTimeHasPassed()
		{
			// ShortLeases runs before Serve so that objects served in that domain get one-second
			// leases.
			AppDomain server = RemoteServer.Domain( "short-lease server", ShortLeases, RemoteServer.Serve);
			AppDomain client = RemoteServer.Domain( "short-lease client", ShortLeases);
			try
			{
				client.SetData( "port", server.GetData( "port"));
				client.DoCallBack( ProcessTwiceWithAPause);
				Assert.Equal( new[] { "BaseComplete", "BaseComplete" }, (string[])client.GetData( "events"));
			}
			finally
			{
				AppDomain.Unload( client);
				AppDomain.Unload( server);
			}
		}

		private static void ShortLeases()
		{
			LifetimeServices.LeaseTime = TimeSpan.FromSeconds( 1);
			LifetimeServices.RenewOnCallTime = TimeSpan.FromSeconds( 1);
			LifetimeServices.LeaseManagerPollTime = TimeSpan.FromSeconds( 1);
		}

		private static void ProcessTwiceWithAPause()
		{
			// The client domain needs its own listening channel for the callbacks. The returned
			// channel is not kept.
			RemoteServer.LoopbackChannel();
			PhysicsRequestFactory factory = new PhysicsRequestFactory( "localhost:" + AppDomain.CurrentDomain.GetData( "port"));
			IPhysicsRequest request = factory.ConstructRequest( "MixerSetup");
			Events events = new Events();
			request.BaseComplete += PhysicsResultShim.Create( new BaseCompleteEventHandler( ( sender, e) => events.Add( "BaseComplete")));

			request.Process();
			events.WaitFor( 1);
			// Four seconds outlasts the one-second lease and renewal times several times over, so
			// the second Process shows that nothing it needs has expired.
			Thread.Sleep( 4000);
			request.Process();

			// Domain data carries the result out to the test, which reads it after DoCallBack
			// returns.
			AppDomain.CurrentDomain.SetData( "events", events.WaitFor( 2).ToArray());
		}
	}
}
