using System;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;
using Agilent.SAPhysics.Interfaces;
using System.Net.NetworkInformation;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for PhysicsRequest.
	/// </summary>
	public abstract class PhysicsRequest : IPhysicsRequest, IDisposable
	{
		// this lock prevents multiple serial threads of execution from
		// accessing the request communication channel over the interface
		// simultaneously.
		protected readonly static object m_ProcessLock = new object();

		/// <summary>
		/// Parameters
		/// </summary>
		protected IPhysicsParameters m_Parameters;

		/// <summary>
		/// Algorithm
		/// </summary>
		protected IPhysicsAlgorithm m_algorithm;

		/// <summary>
		/// Version of server
		/// </summary>
		protected Version m_serverVersion;

		/// <summary>
		/// Version of client
		/// </summary>
		protected Version m_clientVersion;

		/// <summary>
		/// Top level client, event proxy
		/// </summary>
		protected ClientEventSupport m_CompleteEventClient;

		/// <summary>
		/// Base Request constructor
		/// </summary>
		public PhysicsRequest()
		{
		}

		/// <summary>
		/// This overloaded constructor is meant for use by algorithm support modules
		/// to allow the passing of the reference to IPhysicsAlgorithm and parameters
		/// that have been provided by the server.
		/// </summary>
		/// <param name="algorithm">IPhysicsAlgorithm providing interface for this request</param>
		public PhysicsRequest( IPhysicsAlgorithm algorithm)
		{
			m_algorithm = algorithm;
			if( m_algorithm != null)
			{
				m_serverVersion = (Version)m_algorithm.ServerVersion;				
			}
			m_clientVersion = new Version( this.GetType().AssemblyQualifiedName);
		}

		/// <summary>
		/// Top level access to the parameters object for the request
		/// </summary>
		public IPhysicsParameters PhysicsParameters
		{
			get{ return m_Parameters;}
		}

		/// <summary>
		/// Version of client providing the algorithm
		/// </summary>
		public Version ClientVersion
		{
			get{ return m_clientVersion;}
		}

		/// <summary>
		/// Version of server providing the algorithm
		/// </summary>
		public Version ServerVersion
		{
			get{ return m_serverVersion;}
		}

		/// <summary>
		/// Accessor to the algorithm underlying the request.
		/// </summary>
		public IPhysicsAlgorithm Algorithm
		{
			get{ return m_algorithm;}
		}

		public System.Guid RequestID
		{
			get
			{
				Guid id = Guid.Empty;
				if( m_Parameters != null)
				{
					if( m_Parameters is IPhysicsParameters3)
					{
						id = (m_Parameters as IPhysicsParameters3 ).RequestID;
					}
				}
				return id;
			}
			set
			{
				if( m_Parameters != null)
				{
					if( m_Parameters is IPhysicsParameters3)
					{
						( m_Parameters as IPhysicsParameters3 ).RequestID = value;
					}
				}
			}
		}
		#region Process/Abort

		public virtual void Process()
		{
			Process( false);
		}

		public virtual void Process( bool ASAP)
		{
			// The lock is static, so Process and Abort calls are serialized across every request
			// instance in the process.
			lock( m_ProcessLock)
			{
				PhysicsParameters.CurrentIndex = 0;
				PhysicsParameters.TotalCount = 1;
				PhysicsParameters.AbortRequested = false;
				
				if( PhysicsParameters as IPhysicsParameters4 != null)
				{
					IPhysicsParameters4 parameterInterface = PhysicsParameters as IPhysicsParameters4;
					// An empty client name is filled with the domain name followed by the host
					// name, with no separator between them.
					if( parameterInterface.ClientName.Equals( String.Empty))
					{
						IPGlobalProperties computerProperties = IPGlobalProperties.GetIPGlobalProperties();
						parameterInterface.ClientName = computerProperties.DomainName + computerProperties.HostName;
					}
				}
				if( m_algorithm != null)
				{
					// Clone parameters to clean up any SetAbortHandler
					int retries = 0;
					// Up to six attempts with a 2 ms pause after each failure; the sixth failure
					// is rethrown.
					int maxRetries = 6;
					do
					{
						try
						{
							m_algorithm.Schedule( ((ICloneable)this.PhysicsParameters).Clone() as PhysicsParameters, ASAP);
							// Setting retries to the maximum ends the loop after a successful
							// schedule.
							retries = maxRetries;

						}
						catch(Exception)
						{
							if (retries == maxRetries-1)
								throw;

							Thread.Sleep(2);
							retries += 1;
						}						
					} while (retries < maxRetries);

				}
			}
		}

		public virtual void Abort()
		{
			lock( m_ProcessLock)
			{
				// The flag is set before the server call, so a handler attached through
				// SetAbortHandler is notified even if the server call fails.
				PhysicsParameters.AbortRequested = true;
				try
				{
					if ( m_algorithm != null)
					{
						m_algorithm.Abort( m_Parameters);
					}
				}
				catch (Exception ex)
				{
					// Only socket errors reach the caller; any other failure from the server's
					// Abort is discarded.
					if (ex is System.Net.Sockets.SocketException)
						throw;
				}
			}
		}
		#endregion

		#region RequestInterface
		public virtual object GetRequestInterface( Type interfaceType)
		{
			string providerType =  this.GetType().AssemblyQualifiedName;
			// Throws if the parameters or their algorithm are null.
			if( m_Parameters.Algorithm.TypeInterfaceSupported(providerType, interfaceType.ToString()))
			{
				return this;
			}
			return null;
		}
		#endregion

		#region IPhysicsParameters2
		public virtual void ParsePropertyFromString(string name, string val)
		{
		}

		public virtual void ChangeParameters()
		{
			// An exception from the server reaches the caller, as the change failed.
			if(m_algorithm!=null)
			m_algorithm.ChangeParameters(m_Parameters );
		}

		#endregion
		#region PreviewSettings
		public EventArgs PreviewSettings()
		{
			return null;
		}
		#endregion

		#region Save/Recall

		public void Save(string filename)
		{
            if (filename != null && filename != "")
            {
                // FileMode.Create overwrites an existing file; a null or empty name is ignored
                // without error.
                StreamWriter writer = new StreamWriter(new FileStream(filename, FileMode.Create));
                try
                {
                    writer.WriteLine(ToString());
                }
                finally
                {
                    writer.Close();
                }
            }


		}

		public void Recall(string filename)
		{
			if (!File.Exists(filename))
				throw new Exception(String.Format("{0} does not exist", filename));

			StreamReader reader = File.OpenText(filename);
			try
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					// Name=Value
					System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex( 
						@"(?<name>.+)=(?<value>.*)",
						System.Text.RegularExpressions.RegexOptions.IgnoreCase );
					System.Text.RegularExpressions.Match m = r.Match( line);
					if( m.Success)
					{
						string name = m.Result( "${name}");
						string value = m.Result( "${value}");
						// Find the correct item based on the name
						ParsePropertyFromString( name, value);
					}
				}
			}
			finally
			{
				reader.Close();
			}
		}

		#endregion

		#region IDataPlot Members

		public double[] DataRead(int channel, int offset, int length, System.Guid resourceHandle)
		{
			return null;
		}

		public float[] DataReadFloat(int channel, int offset, int length, System.Guid resourceHandle)
		{
			return null;
		}

		public int DataReadLength()
		{
			return 0;
		}

		#endregion

		#region IDisposable Members
		public void Dispose()
		{
		}
		#endregion

		#region Event helpers

		public event Agilent.Physics.BaseCompleteEventHandler BaseComplete
		{
			add
			{
				// Throws if there is no algorithm; handlers are keyed by the parameters Guid, so
				// they follow the Guid current at subscription time.
				m_algorithm.AddBaseCompleteHandler( value, this.PhysicsParameters.Guid);
			}
			remove
			{
				m_algorithm.RemoveBaseCompleteHandler( value, this.PhysicsParameters.Guid);
			}
		}

		public event Agilent.Physics.AbortCompleteEventHandler AbortComplete
		{
			add
			{
				// Algorithms without IPhysicsAlgorithm4 ignore the subscription, so the event then
				// never fires.
				if( m_algorithm is IPhysicsAlgorithm4)
				{
					((IPhysicsAlgorithm4)m_algorithm).AddAbortCompleteHandler( value, this.PhysicsParameters.Guid);
				}
			}

			remove
			{
				if( m_algorithm is IPhysicsAlgorithm4)
				{
					((IPhysicsAlgorithm4)m_algorithm).RemoveAbortCompleteHandler( value, this.PhysicsParameters.Guid);
				}
			}
		}

		#endregion
	}
}
