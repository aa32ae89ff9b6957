using System;
using System.Runtime.Remoting.Lifetime;

namespace Agilent.Physics
{
	/// <summary>
	/// Holds a client's handler where a server can reach it. The shims' Create methods return a
	/// delegate of the handler's own type bound to Call, so a server in another process calls the
	/// handler back through this MarshalByRefObject. Call has the exact signature of that delegate,
	/// because Mono binds no method whose parameters are base types of the delegate's. A Sponsor
	/// renews its lease, so a server can call the handler however long after it was attached.
	/// </summary>
	public class HandlerShim<TEventArgs> : MarshalByRefObject
	{
		private Action<object, TEventArgs> m_Target;

		public HandlerShim( Action<object, TEventArgs> target)
		{
			m_Target = target;
		}

		public void Call( object sender, TEventArgs e)
		{
			m_Target( sender, e);
		}

		public override object InitializeLifetimeService()
		{
			ILease lease = (ILease)base.InitializeLifetimeService();
			lease.Register( new Sponsor());
			return lease;
		}
	}
}
