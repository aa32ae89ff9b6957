namespace Agilent.Physics.RequestTypesList
{
	/// <summary>
	/// The events of the RequestTypesList algorithm.
	/// </summary>
	public interface IRequestTypesEvents
	{
		event CompleteHandler Complete;
	}
}
