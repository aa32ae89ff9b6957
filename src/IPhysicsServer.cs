namespace Agilent.Physics
{
	/// <summary>
	/// The measurement server that PhysicsRequestFactory connects to.
	/// </summary>
	public interface IPhysicsServer
	{
		IVersion Version { get; }

		/// <summary>
		/// Returns the algorithm behind a request type, or null when the server has no such type.
		/// </summary>
		IPhysicsAlgorithm InitializeAlgorithm( string requestType, int queue);

		/// <summary>
		/// Returns the algorithm behind an alignment, or null when the server has no such alignment.
		/// </summary>
		IPhysicsAlgorithm InitializeAlignmentAlgorithm( string alignmentType);
	}
}
