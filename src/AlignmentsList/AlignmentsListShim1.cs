namespace Agilent.Physics.AlignmentsList
{
	/// <summary>
	/// Wraps Complete handlers in HandlerShims, for AlignmentsListShim.
	/// </summary>
	public static class AlignmentsListShim1
	{
		public static CompleteHandler Create( CompleteHandler target)
		{
			return new HandlerShim<AlignmentsListEventArgs>( target.Invoke).Call;
		}
	}
}
