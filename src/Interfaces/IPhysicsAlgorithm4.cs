using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.Interfaces
{
	/// <summary>
	/// An algorithm that reports when an abort has been handled.
	/// </summary>
	public interface IPhysicsAlgorithm4 : IPhysicsAlgorithm
	{
		void AddAbortCompleteHandler( AbortCompleteEventHandler handler, Guid guid);

		void RemoveAbortCompleteHandler( AbortCompleteEventHandler handler, Guid guid);
	}
}
