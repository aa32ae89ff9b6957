using System;

namespace Agilent.Physics.AlignmentsList
{
	/// <summary>
	/// Holds a client's Complete handler where a server can reach it, as PhysicsResultShim1 does.
	/// </summary>
	public class AlignmentsListShim1 : MarshalByRefObject
	{
		private CompleteHandler m_Target;

		private AlignmentsListShim1( CompleteHandler target)
		{
			m_Target = target;
		}

		public static CompleteHandler Create( CompleteHandler target)
		{
			return new AlignmentsListShim1( target).Complete;
		}

		public void Complete( object sender, AlignmentsListEventArgs e)
		{
			m_Target( sender, e);
		}
	}
}
