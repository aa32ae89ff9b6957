using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.Interfaces
{
	/// <summary>
	/// Parameters that carry the ID which a request's results come back with.
	/// </summary>
	public interface IPhysicsParameters3 : IPhysicsParameters
	{
		Guid RequestID { get; set; }
	}
}
