namespace Agilent.Physics.RequestTypesList
{
	/// <summary>
	/// Wraps Complete handlers in HandlerShims, for RequestTypesListShim.
	/// </summary>
	public static class RequestTypesListShim1
	{
		public static CompleteHandler Create( CompleteHandler target)
		{
			return new HandlerShim<RequestTypesListEventArgs>( target.Invoke).Call;
		}
	}
}
