namespace Agilent.Physics
{
/// <summary>
/// The numeric values are fixed explicitly, so they can be exchanged between client and server.
/// </summary>
public enum ExecutionStatus
	{
		/// <summary> Pending</summary>
		Pending = 0,
		/// <summary> Executing</summary>
		Executing = 1,
		/// <summary> Idle</summary>
		Idle = 2
	}
}
