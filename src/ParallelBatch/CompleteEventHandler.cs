namespace Agilent.Physics.ParallelBatch
{
	/// <summary>
	/// Raised when the whole parallel batch has been processed.
	/// </summary>
	public delegate void CompleteEventHandler( object sender, CompleteEventArgs e);
}
