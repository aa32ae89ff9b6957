// Stand-in for the measurement server's request classes: see PhysicsServer.
using Agilent.Physics;

namespace Agilent.SAPhysics.Alignment
{
	/// <summary>
	/// The request of every alignment; its algorithm tells the alignments apart.
	/// </summary>
	public class AlignmentRequest : PhysicsRequest
	{
		public AlignmentRequest( IPhysicsAlgorithm algorithm)
			: base( algorithm)
		{
			m_Parameters = new PhysicsParameters();
			m_Parameters.Algorithm = algorithm;
		}

		public AlignmentData Data { get; set; }
	}
}
