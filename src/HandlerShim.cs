using System;
using System.Runtime.Remoting.Lifetime;

namespace Agilent.Physics
{
	/// <summary>
	/// Wraps each kind of event handler in a HandlerShim, for the shims' Create methods.
	/// </summary>
	public static class HandlerShim
	{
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

		public static WaitingToArmTriggerEventHandler Create( WaitingToArmTriggerEventHandler target)
		{
			return new HandlerShim<WaitingToArmTriggerEventArgs>( target.Invoke).Call;
		}

		public static AbortCompleteEventHandler Create( AbortCompleteEventHandler target)
		{
			return new HandlerShim<PhysicsResultEventArgs>( target.Invoke).Call;
		}

		public static RequestTypesList.CompleteHandler Create( RequestTypesList.CompleteHandler target)
		{
			return new HandlerShim<RequestTypesList.RequestTypesListEventArgs>( target.Invoke).Call;
		}

		public static ParallelBatch.CompleteEventHandler Create( ParallelBatch.CompleteEventHandler target)
		{
			return new HandlerShim<ParallelBatch.CompleteEventArgs>( target.Invoke).Call;
		}

		public static Batch.CompleteEventHandler Create( Batch.CompleteEventHandler target)
		{
			return new HandlerShim<Batch.CompleteEventArgs>( target.Invoke).Call;
		}

		public static AlignmentsList.CompleteHandler Create( AlignmentsList.CompleteHandler target)
		{
			return new HandlerShim<AlignmentsList.AlignmentsListEventArgs>( target.Invoke).Call;
		}
	}

	/// <summary>
	/// Holds a client's handler where a server can reach it. HandlerShim.Create returns a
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
