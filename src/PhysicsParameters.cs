/*
 * Holds the state shared by every physics request's parameters: an identity Guid, a client
 * version, progress counters, a request ID, a client name, and an abort flag guarded by
 * lock(this). Setting the abort flag to true notifies any attached abort handler. Setting
 * Algorithm passes the algorithm to a CheckForInterface. That checker decides during custom
 * serialization whether the algorithm is written out. Recall feeds each Name=Value line of a file
 * to ParsePropertyFromString, which does nothing here, so values take effect only through an
 * override.
 */
using Agilent.SAPhysics.Interfaces;
using System;

using System.IO;

namespace Agilent.Physics
{
	using System.Runtime.Serialization;


	/// <summary>
	/// Summary description for PhysicsParameters.
	/// </summary>
	[Serializable]
	public class PhysicsParameters : IPhysicsParameters4, System.ICloneable, ISerializable
	{
		private System.Guid m_Guid;
		[NonSerialized]
		private bool m_AbortRequested = false;

		private Version m_ClientVersion;
		[NonSerialized]
		private IPhysicsAlgorithm m_Algorithm; 
		private int m_CurrentIndex;
		private int m_TotalCount;
		private IPhysicsAbortHandler m_AbortHandler;

		private System.Guid m_RequestID;
		private string m_ClientName;

		public PhysicsParameters()
		{
			m_Guid = System.Guid.NewGuid();
			// m_ClientVersion must be set before the CheckForInterface below, because that
			// constructor reads ClientVersion.
			m_ClientVersion = new Version( this.GetType().AssemblyQualifiedName);
			m_AbortHandler = null;
			m_RequestID = System.Guid.Empty;
			m_ClientName = String.Empty;
			// m_Algorithm is still null here, so the checker starts with no algorithm and an empty
			// cache.
			m_InterfaceChecker = new CheckForInterface(m_Algorithm, this);
		}

		public IVersion ClientVersion
		{
			get{ return m_ClientVersion ;}
		}

		public System.Guid Guid
		{
			get{ return m_Guid;}
			set{m_Guid = value;}
		}
		[NonSerialized]
		protected CheckForInterface m_InterfaceChecker;

		public bool AbortRequested
		{
			get
			{lock(this)
				{
					return m_AbortRequested;
				}
			}
			set
			{
				lock(this)
				{
					m_AbortRequested = value;
					// The handler is called each time true is assigned, even when the flag was
					// already true.
					if( value && m_AbortHandler != null)
					{
						m_AbortHandler.doAbort( m_Guid);
					}
				}
			}
		}

		public IPhysicsAlgorithm Algorithm
		{
			get{ return m_Algorithm;}
			set
			{
				m_Algorithm = value;
				// Assigning null only clears m_Algorithm; the checker keeps the previous algorithm
				// and its cached answers.
				if( m_Algorithm != null && m_InterfaceChecker != null)
				{
					m_InterfaceChecker.Algorithm  = m_Algorithm;
				}
			}
		}

		public int CurrentIndex
		{
			get{ return m_CurrentIndex; }
			set{ m_CurrentIndex = value; }
		}

		public int TotalCount
		{
			get{ return m_TotalCount; }
			set{ m_TotalCount = value; }
		}

		[NonSerialized]
		protected bool m_SerializeAlgorithm;
		public bool SerializeAlgorithm
		{
			get{ return m_SerializeAlgorithm;}
			set{ m_SerializeAlgorithm = value;}
		}

		public Guid RequestID
		{
			get{ return m_RequestID; }
			set{ m_RequestID = value; }
		}

		public string ClientName
		{
			get { return m_ClientName; }
			set { m_ClientName = value; }
		}


		public virtual object Clone()
		{
			// MemberwiseClone is shallow: the copy has the same Guid and shares the abort handler,
			// algorithm and interface checker objects.
			return MemberwiseClone();
		}

		public virtual void ParsePropertyFromString( string name, string val)
		{
		}

		/// <summary>
		/// Returns true if the new handler's setExecutingGuid reports true or an abort is already
		/// pending. Passing null detaches the handler and returns only the abort flag. For example,
		/// with an abort already requested and a handler that returns false, the result is true.
		/// </summary>
		public bool SetAbortHandler( IPhysicsAbortHandler newHandler)
		{
			bool ret = false;
			lock(this)
			{
				if( newHandler != null)
				{
					m_AbortHandler = newHandler;
					ret = newHandler.setExecutingGuid( m_Guid);
				}
				else
				{
					m_AbortHandler = null;
				}
				ret |= m_AbortRequested;
			}
			return ret;
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public PhysicsParameters( SerializationInfo info, StreamingContext context)
		{
			m_Guid = (Guid)info.GetValue( "PhysicsParameters+m_Guid", typeof( Guid));
			m_AbortRequested = info.GetBoolean( "PhysicsParameters+m_AbortRequested");
			m_ClientVersion = (Version)info.GetValue( "PhysicsParameters+m_ClientVersion", typeof( Version));

			m_CurrentIndex = info.GetInt32( "PhysicsParameters+m_CurrentIndex");
			m_TotalCount = info.GetInt32( "PhysicsParameters+m_TotalCount");

			m_AbortHandler = null;

			m_Algorithm = null;
			// RequestID, ClientName and Algorithm are optional keys: a stream without them yields
			// Guid.Empty, String.Empty and null instead of failing. SerializeAlgorithm is not read
			// and stays false.
			try
			{
				m_RequestID =(Guid)info.GetValue( "PhysicsParameters+m_RequestID", typeof( Guid));
			}
			catch
			{
				m_RequestID = Guid.Empty;
			}
			try
			{
				m_ClientName = (string)info.GetValue("PhysicsParameters+m_ClientName", typeof(string));
			}
			catch
			{
				m_ClientName = String.Empty;
			}
			try
			{
				m_Algorithm = (IPhysicsAlgorithm) info.GetValue( "PhysicsParameters+m_Algorithm", typeof(IPhysicsAlgorithm));
			}
			catch
			{
				m_Algorithm = null;
			}
			m_InterfaceChecker = new CheckForInterface( m_Algorithm, this);
		}

		/// <summary>
		/// Serialization method
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The [NonSerialized] marks don't govern what is written here; only the values added
			// below are stored.
			info.AddValue( "PhysicsParameters+m_Guid", m_Guid);
			info.AddValue( "PhysicsParameters+m_AbortRequested", m_AbortRequested);
			info.AddValue( "PhysicsParameters+m_ClientVersion", m_ClientVersion);

			info.AddValue( "PhysicsParameters+m_CurrentIndex", m_CurrentIndex);
			info.AddValue( "PhysicsParameters+m_TotalCount", m_TotalCount);
			info.AddValue( "PhysicsParameters+m_RequestID", m_RequestID);
			info.AddValue("PhysicsParameters+m_ClientName", m_ClientName);

			// Serialize Algorithm if using old style Serializer
			// or if using new style Serializer and user has requested it
			if( !m_InterfaceChecker.NewStyleAlgorithmSerialzer || m_SerializeAlgorithm)
			{
				info.AddValue( "PhysicsParameters+m_Algorithm", m_Algorithm);
			}
		}

		public void Recall(string filename)
		{
			// A missing file raises a plain Exception naming the file.
			if (!File.Exists(filename))
				throw new Exception(String.Format("{0} does not exist", filename));

			StreamReader reader = File.OpenText(filename);
			try
			{
				string line;
				// The greedy name group runs to the last '=' and the value needs at least one
				// character. So "a=b=c" gives name "a=b" and value "c", while a line like "a=" is
				// skipped.
				while ((line = reader.ReadLine()) != null)
				{
					// Name=Value
					System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex( 
						@"(?<name>.+)=(?<value>.+)",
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


	}



}
