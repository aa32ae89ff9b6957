// Stand-in for the measurement server's algorithms: see PhysicsServer.
using System.Collections;
using System.Linq;
using Agilent.Physics;
using Agilent.Physics.AlignmentsList;

namespace Agilent.SAPhysics
{
	/// <summary>
	/// Lists the alignments that the server serves, and their groups.
	/// </summary>
	public class AlignmentsListAlgorithm : Algorithm, IAlignmentsListEvents
	{
		public event CompleteHandler Complete;

		protected internal override void Run( object parameters)
		{
			base.Run( parameters);
			AlignmentsListEventArgs result = Result<AlignmentsListEventArgs>( (IPhysicsParameters)parameters);
			result.setAlignmentsHT( (Hashtable)PhysicsServer.Alignments.Clone());
			result.setGroupsList( new ArrayList( PhysicsServer.Alignments.Values.Cast<string>().Distinct().ToArray()));
			Complete?.Invoke( this, result);
		}
	}
}
