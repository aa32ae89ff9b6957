using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Holds a client's handler where a server can reach it: the delegate that Create returns is
	/// bound to this MarshalByRefObject, so a server in another process calls back through it.
	/// </summary>
	public class PhysicsResultShim1 : MarshalByRefObject
	{
		private Delegate m_Target;

		private PhysicsResultShim1( Delegate target)
		{
			m_Target = target;
		}

		public static BaseCompleteEventHandler Create( BaseCompleteEventHandler target)
		{
			return new PhysicsResultShim1( target).BaseComplete;
		}

		public static WaitForTriggerEventHandler Create( WaitForTriggerEventHandler target)
		{
			return new PhysicsResultShim1( target).WaitForTrigger;
		}

		public static EventHandler Create( EventHandler target)
		{
			return new PhysicsResultShim1( target).Event;
		}

		public void BaseComplete( object sender, PhysicsResultEventArgs e)
		{
			((BaseCompleteEventHandler)m_Target)( sender, e);
		}

		public void WaitForTrigger( object sender, WaitForTriggerEventArgs e)
		{
			((WaitForTriggerEventHandler)m_Target)( sender, e);
		}

		public void Event( object sender, EventArgs e)
		{
			((EventHandler)m_Target)( sender, e);
		}
	}
}
