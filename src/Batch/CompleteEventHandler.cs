namespace Agilent.Physics.Batch
{
	/// <summary>
	/// Raised when the whole batch has been processed.
	/// </summary>
	public delegate void CompleteEventHandler( object sender, CompleteEventArgs e);
}
