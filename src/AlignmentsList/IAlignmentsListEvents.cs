namespace Agilent.Physics.AlignmentsList
{
	/// <summary>
	/// The events of the AlignmentsList algorithm.
	/// </summary>
	public interface IAlignmentsListEvents
	{
		event CompleteHandler Complete;
	}
}
