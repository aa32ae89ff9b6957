// Stand-in for the measurement server's algorithms: see PhysicsServer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Agilent.Physics;
using Agilent.SAPhysics.Interfaces;
using Agilent.SAPhysics.Interfaces5;

namespace Agilent.SAPhysics
{
	/// <summary>
	/// The algorithm behind one request. Processing the scheduled parameters raises BaseComplete
	/// for their Guid; an abort raises AbortComplete.
	/// </summary>
	public class Algorithm : MarshalByRefObject, IPhysicsAlgorithm5
	{
		private readonly Dictionary<Guid, BaseCompleteEventHandler> m_BaseComplete = new Dictionary<Guid, BaseCompleteEventHandler>();
		private readonly Dictionary<Guid, AbortCompleteEventHandler> m_AbortComplete = new Dictionary<Guid, AbortCompleteEventHandler>();

		/// <summary>
		/// The parameters last handed to ChangeParameters.
		/// </summary>
		public IPhysicsParameters Parameters { get; private set; }

		public IVersion ServerVersion
		{
			get { return PhysicsServer.AssemblyVersion; }
		}

		public bool TypeInterfaceSupported( string providerType, string interfaceName)
		{
			return SupportedInterfaces( providerType).Contains( interfaceName);
		}

		public string[] SupportedInterfaces( string parametersType)
		{
			return Type.GetType( parametersType, true).GetInterfaces().Select( i => i.FullName).ToArray();
		}

		public void Schedule( object parameters, bool ASAP)
		{
			new Thread( () => Run( parameters)) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Processes scheduled parameters; the algorithms of the list requests and batches extend it.
		/// </summary>
		protected internal virtual void Run( object parameters)
		{
			IPhysicsParameters p = (IPhysicsParameters)parameters;
			BaseCompleteEventHandler handler = Handler( m_BaseComplete, p.Guid);
			if( handler != null)
			{
				handler( this, Result<PhysicsResultEventArgs>( p));
			}
		}

		/// <summary>
		/// Processes a child of a batch through the child's own algorithm.
		/// </summary>
		protected static void RunChild( IPhysicsParameters child)
		{
			((Algorithm)child.Algorithm).Run( child);
		}

		/// <summary>
		/// New result event args that carry the RequestID of the parameters.
		/// </summary>
		protected static T Result<T>( IPhysicsParameters p) where T : PhysicsResultEventArgs, new()
		{
			T result = new T();
			IPhysicsParameters3 p3 = p as IPhysicsParameters3;
			result.SetRequestID( p3 != null ? p3.RequestID : Guid.Empty);
			return result;
		}

		public void Abort( IPhysicsParameters parameters)
		{
			AbortCompleteEventHandler handler = Handler( m_AbortComplete, parameters.Guid);
			if( handler != null)
			{
				handler( this, Result<PhysicsResultEventArgs>( parameters));
			}
		}

		public void ChangeParameters( IPhysicsParameters parameters)
		{
			Parameters = parameters;
		}

		public void AddBaseCompleteHandler( BaseCompleteEventHandler handler, Guid guid)
		{
			Change( m_BaseComplete, guid, handler, true);
		}

		public void RemoveBaseCompleteHandler( BaseCompleteEventHandler handler, Guid guid)
		{
			Change( m_BaseComplete, guid, handler, false);
		}

		public void AddAbortCompleteHandler( AbortCompleteEventHandler handler, Guid guid)
		{
			Change( m_AbortComplete, guid, handler, true);
		}

		public void RemoveAbortCompleteHandler( AbortCompleteEventHandler handler, Guid guid)
		{
			Change( m_AbortComplete, guid, handler, false);
		}

		private static T Handler<T>( Dictionary<Guid, T> handlers, Guid guid) where T : class
		{
			lock( handlers)
			{
				T handler;
				handlers.TryGetValue( guid, out handler);
				return handler;
			}
		}

		private static void Change<T>( Dictionary<Guid, T> handlers, Guid guid, T handler, bool add) where T : class
		{
			lock( handlers)
			{
				Delegate current = Handler( handlers, guid) as Delegate;
				Delegate changed = add ? Delegate.Combine( current, handler as Delegate) : Delegate.Remove( current, handler as Delegate);
				handlers[guid] = changed as T;
			}
		}

		/// <summary>
		/// A served algorithm stays as long as its server does.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
