using System;

namespace Agilent.SAPhysics.Interfaces
{
	/// <summary>
	/// Told by PhysicsParameters which parameters are executing, and when their abort is requested.
	/// </summary>
	public interface IPhysicsAbortHandler
	{
		void doAbort( Guid guid);

		/// <summary>
		/// Returns true when the handler reports the parameters with this Guid as executing.
		/// </summary>
		bool setExecutingGuid( Guid guid);
	}
}
