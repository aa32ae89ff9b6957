namespace Agilent.Physics
{
	/// <summary>
	/// Raised by an algorithm when the scheduled parameters of one request have been processed.
	/// </summary>
	public delegate void BaseCompleteEventHandler( object sender, PhysicsResultEventArgs e);
}
