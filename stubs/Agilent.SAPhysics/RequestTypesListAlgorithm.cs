// Stand-in for the measurement server's algorithms: see PhysicsServer.
using System.Linq;
using Agilent.Physics;
using Agilent.Physics.RequestTypesList;

namespace Agilent.SAPhysics
{
	/// <summary>
	/// Lists the request types that the server serves.
	/// </summary>
	public class RequestTypesListAlgorithm : Algorithm, IRequestTypesEvents
	{
		public event CompleteHandler Complete;

		protected internal override void Run( object parameters)
		{
			base.Run( parameters);
			RequestTypesListEventArgs result = Result<RequestTypesListEventArgs>( (IPhysicsParameters)parameters);
			result.setRequestsList( PhysicsServer.RequestTypes.Keys.ToArray());
			Complete?.Invoke( this, result);
		}
	}
}
