// Stand-in for the measurement server's algorithms: see PhysicsServer.
using Agilent.Physics;

namespace Agilent.SAPhysics
{
	/// <summary>
	/// The algorithm of an alignment; its request's Data is an AlignmentData.
	/// </summary>
	[RequestDataType( "Agilent.SAPhysics.Alignment.AlignmentData")]
	public class AlignmentAlgorithm : Algorithm
	{
	}
}
