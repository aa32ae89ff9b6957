using System;

namespace Agilent.Physics
{
	/// <summary>
	/// The server-side algorithm behind a request.
	/// </summary>
	public interface IPhysicsAlgorithm
	{
		IVersion ServerVersion { get; }

		/// <summary>
		/// Tells whether the type named by providerType implements the interface named interfaceName.
		/// </summary>
		bool TypeInterfaceSupported( string providerType, string interfaceName);

		/// <summary>
		/// Schedules a request's parameters, a list of them for a batch, or a parallel batch's parameters.
		/// </summary>
		void Schedule( object parameters, bool ASAP);

		void Abort( IPhysicsParameters parameters);

		void ChangeParameters( IPhysicsParameters parameters);

		void AddBaseCompleteHandler( BaseCompleteEventHandler handler, Guid guid);

		void RemoveBaseCompleteHandler( BaseCompleteEventHandler handler, Guid guid);
	}
}
