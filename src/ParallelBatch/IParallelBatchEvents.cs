namespace Agilent.Physics.ParallelBatch
{
	/// <summary>
	/// The events of a parallel batch's algorithm.
	/// </summary>
	public interface IParallelBatchEvents
	{
		event CompleteEventHandler Complete;
	}
}
