using System;

namespace Agilent.Physics.Batch
{
	/// <summary>
	/// Holds a client's Complete handler where a server can reach it, as PhysicsResultShim1 does.
	/// </summary>
	public class EventShim1 : MarshalByRefObject
	{
		private CompleteEventHandler m_Target;

		private EventShim1( CompleteEventHandler target)
		{
			m_Target = target;
		}

		public static CompleteEventHandler Create( CompleteEventHandler target)
		{
			return new EventShim1( target).Complete;
		}

		public void Complete( object sender, CompleteEventArgs e)
		{
			m_Target( sender, e);
		}
	}
}
