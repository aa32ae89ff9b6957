using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Holds a client's handler where a server can reach it, as PhysicsResultShim1 does.
	/// </summary>
	public class PhysicsResultShim2 : MarshalByRefObject
	{
		private Delegate m_Target;

		private PhysicsResultShim2( Delegate target)
		{
			m_Target = target;
		}

		public static WaitingToArmTriggerEventHandler Create( WaitingToArmTriggerEventHandler target)
		{
			return new PhysicsResultShim2( target).WaitingToArmTrigger;
		}

		public static AbortCompleteEventHandler Create( AbortCompleteEventHandler target)
		{
			return new PhysicsResultShim2( target).AbortComplete;
		}

		public void WaitingToArmTrigger( object sender, WaitingToArmTriggerEventArgs e)
		{
			((WaitingToArmTriggerEventHandler)m_Target)( sender, e);
		}

		public void AbortComplete( object sender, PhysicsResultEventArgs e)
		{
			((AbortCompleteEventHandler)m_Target)( sender, e);
		}
	}
}
