namespace Agilent.SAPhysics.Interfaces
{
	/// <summary>
	/// Parameters that carry the name of the client that scheduled them.
	/// </summary>
	public interface IPhysicsParameters4 : IPhysicsParameters3
	{
		string ClientName { get; set; }
	}
}
