namespace Agilent.Physics
{
	/// <summary>
	/// Wraps handlers in HandlerShims, for PhysicsResultShim.
	/// </summary>
	public static class PhysicsResultShim2
	{
		public static WaitingToArmTriggerEventHandler Create( WaitingToArmTriggerEventHandler target)
		{
			return new HandlerShim<WaitingToArmTriggerEventArgs>( target.Invoke).Call;
		}

		/// <summary>
		/// AbortComplete carries PhysicsResultEventArgs, the same argument type as the BaseComplete
		/// shim.
		/// </summary>
		public static AbortCompleteEventHandler Create( AbortCompleteEventHandler target)
		{
			return new HandlerShim<PhysicsResultEventArgs>( target.Invoke).Call;
		}
	}
}
