// Stand-in for the measurement server's algorithms: see PhysicsServer.
using Agilent.Physics;
using Agilent.Physics.ParallelBatch;

namespace Agilent.SAPhysics
{
	/// <summary>
	/// Processes each request of the scheduled parallel batch, then the batch itself.
	/// </summary>
	public class ParallelBatchAlgorithm : Algorithm, IParallelBatchEvents
	{
		public event CompleteEventHandler Complete;

		protected internal override void Run( object parameters)
		{
			ParallelBatchParams batch = (ParallelBatchParams)parameters;
			foreach( IPhysicsRequest request in batch.Requests)
			{
				RunChild( request.PhysicsParameters);
			}
			base.Run( batch);
			Complete?.Invoke( this, Result<CompleteEventArgs>( batch));
		}
	}
}
