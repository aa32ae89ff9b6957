// Stand-in for the JSON transport assembly, which can't be had here and whose protocol no
// package served here speaks. It reaches the server over the same TCP remoting connection that
// PhysicsRequestFactory makes without JSON.
using System.Runtime.Remoting;
using Agilent.Physics;

namespace Keysight.PhysicsJson
{
	public static class PhysicsJsonServerFactory
	{
		/// <summary>
		/// Returns the server served at host:port.
		/// </summary>
		public static IPhysicsServer Connect( string host, int port)
		{
			string uri = string.Format( "tcp://{0}:{1}/{2}", host, port, typeof( IPhysicsServer));
			return (IPhysicsServer)RemotingServices.Connect( typeof( IPhysicsServer), uri);
		}
	}
}
