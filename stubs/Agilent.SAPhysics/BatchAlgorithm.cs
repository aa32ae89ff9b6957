// Stand-in for the measurement server's algorithms: see PhysicsServer.
using System.Collections;
using Agilent.Physics;
using Agilent.Physics.Batch;

namespace Agilent.SAPhysics
{
	/// <summary>
	/// Processes the children's parameters in the scheduled list, in order, then the batch's own,
	/// which come last.
	/// </summary>
	public class BatchAlgorithm : Algorithm, IBatchEvents
	{
		public event CompleteEventHandler Complete;

		protected internal override void Run( object parameters)
		{
			ArrayList list = (ArrayList)parameters;
			IPhysicsParameters own = (IPhysicsParameters)list[list.Count - 1];
			for( int i = 0; i < list.Count - 1; i++)
			{
				RunChild( (IPhysicsParameters)list[i]);
			}
			base.Run( own);
			Complete?.Invoke( this, Result<CompleteEventArgs>( own));
		}
	}
}
