using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Wraps handlers in HandlerShims, for PhysicsResultShim.
	/// </summary>
	public static class PhysicsResultShim1
	{
		/// <summary>
		/// Each overload returns the Call of a new HandlerShim over the target, so the event source
		/// holds the shim, not the target.
		/// </summary>
		public static BaseCompleteEventHandler Create( BaseCompleteEventHandler target)
		{
			return new HandlerShim<PhysicsResultEventArgs>( target.Invoke).Call;
		}

		public static WaitForTriggerEventHandler Create( WaitForTriggerEventHandler target)
		{
			return new HandlerShim<WaitForTriggerEventArgs>( target.Invoke).Call;
		}

		public static EventHandler Create( EventHandler target)
		{
			return new HandlerShim<EventArgs>( target.Invoke).Call;
		}
	}
}
