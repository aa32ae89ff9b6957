using System;

namespace Agilent.Physics.RequestTypesList
{
	/// <summary>
	/// Holds a client's Complete handler where a server can reach it, as PhysicsResultShim1 does.
	/// </summary>
	public class RequestTypesListShim1 : MarshalByRefObject
	{
		private CompleteHandler m_Target;

		private RequestTypesListShim1( CompleteHandler target)
		{
			m_Target = target;
		}

		public static CompleteHandler Create( CompleteHandler target)
		{
			return new RequestTypesListShim1( target).Complete;
		}

		public void Complete( object sender, RequestTypesListEventArgs e)
		{
			m_Target( sender, e);
		}
	}
}
