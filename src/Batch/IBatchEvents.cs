namespace Agilent.Physics.Batch
{
	/// <summary>
	/// The events of a batch's algorithm.
	/// </summary>
	public interface IBatchEvents
	{
		event CompleteEventHandler Complete;
	}
}
