using Agilent.SAPhysics.Interfaces;

namespace Agilent.SAPhysics.Interfaces5
{
	/// <summary>
	/// An algorithm that lists at once every interface that a parameters type implements.
	/// </summary>
	public interface IPhysicsAlgorithm5 : IPhysicsAlgorithm4
	{
		/// <summary>
		/// Returns the full names of the interfaces that the type named by parametersType implements.
		/// </summary>
		string[] SupportedInterfaces( string parametersType);
	}
}
