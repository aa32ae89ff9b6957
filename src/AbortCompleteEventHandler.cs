namespace Agilent.Physics
{
	/// <summary>
	/// Raised by an algorithm when an abort of a request has been handled.
	/// </summary>
	public delegate void AbortCompleteEventHandler( object sender, PhysicsResultEventArgs e);
}
