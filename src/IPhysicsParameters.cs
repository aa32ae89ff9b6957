using System;

namespace Agilent.Physics
{
	/// <summary>
	/// The parameters that a request schedules on its algorithm.
	/// </summary>
	public interface IPhysicsParameters
	{
		IVersion ClientVersion { get; }

		Guid Guid { get; }

		IPhysicsAlgorithm Algorithm { get; set; }

		int CurrentIndex { get; set; }

		int TotalCount { get; set; }

		bool AbortRequested { get; set; }
	}
}
