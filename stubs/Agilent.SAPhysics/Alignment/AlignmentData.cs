// Stand-in for the measurement server's request classes: see PhysicsServer.
using System;

namespace Agilent.SAPhysics.Alignment
{
	/// <summary>
	/// The data of an alignment request.
	/// </summary>
	[Serializable]
	public class AlignmentData
	{
	}
}
