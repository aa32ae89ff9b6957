namespace Agilent.Physics.ParallelBatch
{
	/// <summary>
	/// Wraps Complete handlers in HandlerShims, for EventShim.
	/// </summary>
	public static class EventShim1
	{
		public static CompleteEventHandler Create( CompleteEventHandler target)
		{
			return new HandlerShim<CompleteEventArgs>( target.Invoke).Call;
		}
	}
}
