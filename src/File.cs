using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Agilent.Physics
{
/// <summary>
/// This class is used by client-side software to construct algorithm request objects.
/// </summary>
public class PhysicsRequestFactory 
{
	/// <summary> Constructs a PhysicsRequestFactory.</summary>
    /// <param name="hostnameAndPort">string in format "hostname:port"</param>
	public PhysicsRequestFactory(string hostnameAndPort) 
	{
		int port;
		string hostname;
    	ParseHostnamePort(hostnameAndPort, out hostname, out port);
		BuildPhysicsRequest(hostname, port);
		if (this.m_server!=null) {
			// The server version is read once, through a remote call, and cached. ServerVersion
			// does not reflect later server changes.
			this.m_serverVersion = (Version) this.m_server.Version;
		}
	}
	/// <summary> Constructs a PhysicsRequestFactory.</summary>
	/// <param name="hostnameAndPort">string in format "hostname:port"</param>
	/// <param name="json">if true, connect using JSON protocol, otherewise use .NET remoting</param>
	public PhysicsRequestFactory(string hostnameAndPort, bool json) 
	{
		int port;
		string hostname;
		ParseHostnamePort(hostnameAndPort, out hostname, out port);
		BuildPhysicsRequest(hostname, port, json);
		if (this.m_server != null) 
		{
			this.m_serverVersion = (Version)this.m_server.Version;
		}
	}
	/// <summary> Constructs a PhysicsRequestFactory.</summary>
	/// <param name="hostName"> hostname</param>
	/// <param name="port"> port</param>
	public PhysicsRequestFactory(string hostName, int port) 
	{
		BuildPhysicsRequest(hostName, port);
		if (this.m_server!=null) 
		{
			this.m_serverVersion = (Version) this.m_server.Version;
		}
	}
    /// <summary> Constructs a PhysicsRequestFactory.</summary>
    /// <param name="hostName"> hostname</param>
    /// <param name="port"> port</param>
    /// <param name="json"> use json protocol</param>
    public PhysicsRequestFactory(string hostName, int port, bool json)
    {
        BuildPhysicsRequest(hostName, port, json);
        if (this.m_server != null)
        {
            this.m_serverVersion = (Version)this.m_server.Version;
        }
    }


	/// <summary> Constructs a PhysicsRequestFactory.</summary>
	/// <param name="server"> an IPhysicsServer</param>
	public PhysicsRequestFactory(IPhysicsServer server) 
	{
        try
        {
            m_server = server;
            // A null server is rejected at once, so every later member can assume m_server is set.
            if (m_server == null)
                throw new ArgumentNullException();
        }
        catch (Exception ex)
        {
            throw ex;
        }

		if (this.m_server!=null) 
		{
			this.m_serverVersion = (Version) this.m_server.Version;        
		}
	}

	/// <summary> returns Version of the server.</summary>
	public Version ServerVersion 
	{
		// This is null when the factory could not obtain a server.
		get { return m_serverVersion; }
	}

	

	/// <summary> Constructs a physics server</summary>
	private void BuildPhysicsRequest (string hostname, int port)
	{
		BuildPhysicsRequest(hostname, port, false);
	}

	/// <summary> Constructs a physics server</summary>
    private void BuildPhysicsRequest(string hostname, int port, bool json)
    {
        try
        {
            if (json)
            {
                if (m_physicsJsonAssembly == null)
                {
                    // The JSON assembly is loaded lazily and cached in a static field, so only the
                    // first JSON connection pays the load cost. Only the remoting path requires
                    // the SAPhysics assembly's strong name here.
                    m_physicsJsonAssembly = Assembly.Load("Keysight.PhysicsJson" + ",Version=" + "30.51.0.0" + ",Culture=neutral");
                }
                // The JSON assembly must export "<assemblyName>.PhysicsJsonServerFactory" with a
                // public static Connect(string, int) that returns an IPhysicsServer.
                string factoryName = m_physicsJsonAssembly.GetName().Name + ".PhysicsJsonServerFactory";
                Type factoryType = ConstructType(m_physicsJsonAssembly, factoryName);
                MethodInfo method = factoryType.GetMethod("Connect", BindingFlags.Static | BindingFlags.Public);
                m_server = (IPhysicsServer)method.Invoke(null, new object[] { hostname, port });
            }
            else
            {
                string objUriConnect = string.Format("tcp://{0}:{1}/{2}", hostname, port, (typeof(IPhysicsServer)).ToString());
                // RemotingServices.Connect only builds a proxy. An unreachable server usually
                // shows up on the first remote call, such as the Version read in the constructor.
                m_server = (IPhysicsServer)RemotingServices.Connect(typeof(IPhysicsServer), objUriConnect);
                if (m_server == null)
                    throw new InvalidServerLocationException(objUriConnect);
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    static PhysicsRequestFactory()
    {
        // The SAPhysics assembly is loaded once, on first use of this class. If the load fails,
        // the type initializer fails and every later use of PhysicsRequestFactory throws.
        m_requestAssembly = Assembly.Load("Agilent.SAPhysics" + ",Version=" + "30.51.0.0" + ",Culture=neutral" + ",PublicKeyToken=" + "c782344a97c2d034");
    }

	/// <summary> Parses "hostname" and "port" from hostnameAndPort</summary>
	/// <param name="hostnameAndPort">string in format "hostname:port"</param> 
    public void ParseHostnamePort(string hostnameAndPort, out string hostname, out int port)
	{
		if (hostnameAndPort==null)
			throw new ArgumentNullException();
        
        // Only the first two colon-separated parts are used. "lab1:5025" gives host "lab1" and
        // port 5025. "lab1" alone gives the default port 3574. In "lab1:5025:x" the trailing part
        // is ignored.
        String [] hostnamePort = hostnameAndPort.Split(':');
        hostname = hostnamePort[0]; // hostname 

         try 
		{
            if (hostnamePort.Length > 1)                 
			    port = int.Parse(hostnamePort[1]);	// port	
            else
                port = m_defaultPort;          //Default port 

        } 
		catch (FormatException ) 
		{
			// Parse failures are rethrown as ArgumentException, so callers only need to handle one
			// exception type for a bad port.
			throw (new ArgumentException("'hostnameAndPort' parameter 'Port' component not a valid integer numeric"));
		} 
		catch (System.OverflowException ) 
		{
			throw (new ArgumentException("'hostnameAndPort' parameter 'Port' component overflow"));
		}		
	}
		
	/// <summary> Constructs (and initializes in the server) a request for the named algorithm</summary>
	/// <param name="requestType">Requested type. Available Request Types are listed in IPhysicsServer.AvailableRequestTypes</param>
	public IPhysicsRequest ConstructRequest(string requestType)
	{
		// Queue 0 is used when no queue is given.
		return ConstructRequest(requestType, 0);
	}

	/// <summary> Constructs (and initializes in the server) a request for the named algorithm</summary>
	/// <param name="requestType">Requested type. Available Request Types are listed in IPhysicsServer.AvailableRequestTypes</param>
	/// <param name="queue">Optional parameter that defines the request queue</param>
	/// <returns>The requested physics Request, or a null if not found</returns>
	public IPhysicsRequest ConstructRequest(string requestType, int queue)
	{
		IPhysicsRequest physicsRequest;
		// Any failure here returns null instead of throwing. That covers an unknown type, a
		// missing class, a failed remoting call and a failed constructor, so callers must check
		// for null and cannot tell the causes apart.
		try 
		{
			// The server initializes the algorithm before the client class is resolved. If the
			// class lookup then fails, the server-side algorithm has already been created.
			IPhysicsAlgorithm algorithm = m_server.InitializeAlgorithm(requestType, queue);
			if (algorithm == null)
				throw new InvalidRequestTypeException(requestType);

            //
			//	Build: Agilent.Physics.<requestType>.<Requesttype>Request
            Assembly expressionAssembly;
            // These four request types are built from classes in this assembly. Every other type
            // is looked up in the statically loaded SAPhysics assembly, so a new local request
            // type must be added to this list or its class will not be found.
            if (requestType.Equals("RequestTypesList") || requestType.Equals("Batch") || requestType.Equals("ParallelBatch") || requestType.Equals("AlignmentsList"))
            {
                expressionAssembly = Assembly.GetExecutingAssembly();
            }
            else
            {
                expressionAssembly = m_requestAssembly;
            }

			// The class name is "<assembly>.<folder>.<requestType>Request". For example "Batch"
			// becomes "<assembly>.Batch.BatchRequest". "MixerSetup" is the one exception: its
			// folder is "ExternalMixing", so it becomes
			// "<assembly>.ExternalMixing.MixerSetupRequest".
			StringBuilder requestName = new StringBuilder(expressionAssembly.GetName().Name + ".");
			if (requestType.Equals("MixerSetup") )
				requestName.Append("ExternalMixing");
			else
				requestName.Append(requestType);
			requestName.Append(".");
			requestName.Append(requestType);
			requestName.Append("Request");

			Type t = ConstructType(expressionAssembly, requestName.ToString());
			physicsRequest = (IPhysicsRequest) ConstructRequestInstance(t, algorithm);
		}
		catch (Exception) 
		{
			// Get rid of the remoting exception
			physicsRequest = null;
		}
		return physicsRequest;
	}

	/// <summary> Constructs (and initializes in the server) a request for the named type of Alignment</summary>
	/// <param name="alignmentType">Requested Alignment type. Available Alignment Request Types are listed in IPhysicsServer.AvailableRequestTypes</param>
	/// <returns>The requested AlignmentRequest object</returns>
	public IPhysicsRequest ConstructAlignment(string alignmentType) 
	{
		IPhysicsRequest request;
		try 
		{
			IPhysicsAlgorithm algorithm = m_server.InitializeAlignmentAlgorithm(alignmentType);
			// If the server returns no alignment algorithm, the result is null without an
			// exception.
			if (algorithm == null)
				return null;

			//
			//	Build: <assembly>.Alignment.AlignmentRequest
			StringBuilder requestName = new StringBuilder(m_requestAssembly.GetName().Name + ".");
			// Every alignment type shares one client class,
			// "<assembly>.Alignment.AlignmentRequest". The server-side algorithm is what
			// distinguishes them.
			string name = requestName.Append("Alignment").Append(".").Append("Alignment").Append("Request").ToString();

			Type t = ConstructType(m_requestAssembly, name);

			request = (IPhysicsRequest) ConstructRequestInstance(t, algorithm);

			// The algorithm's runtime type may name a data class through RequestDataTypeAttribute.
			// An instance of that class, created with its parameterless constructor, is assigned
			// to the request's "Data" property when that property exists. Without such a
			// constructor the property is set to null.
			RequestDataTypeAttribute att = (RequestDataTypeAttribute)Attribute.GetCustomAttribute(algorithm.GetType(), typeof(RequestDataTypeAttribute));
			if (att != null) 
			{
				Type dataType = ConstructType(m_requestAssembly, att.ClassName);
				object data = ConstructRequestInstance(dataType);

				PropertyInfo p = t.GetProperty("Data");
				if (p != null)  
				    p.SetValue(request, data, null);  
			}
		}
		catch (Exception) 
		{
			// Get rid of the remoting exception
			request = null;
		}
		return request;
	}

	/// <summary> Construct allows expression types outside of this assembly.  Other classes
	/// can be "plugged in" to this environment</summary>
	protected Type ConstructType(Assembly expressionAssembly, string expressionName) 
	{
        Type[] types = expressionAssembly.GetExportedTypes();
		bool found = false;
		Type requestedType = null;

        // Replace Agilent with Keysight in expressionName and check both expressionName and alternateExpressionName.
        string alternateExpressionName = Regex.Replace(expressionName, "^Agilent", "Keysight");
  
        // Only exported classes are checked, and the first exact full-name match wins. Interfaces,
        // structs and non-public types never match.
        foreach (Type t in types)
        {
            if (t.IsClass)
            {
                if (t.ToString().Equals(expressionName) || t.ToString().Equals(alternateExpressionName))
                {
                    found = true;
                    requestedType = t;
                    break;
                }
            }
        }
        // A missing class surfaces as InvalidRequestTypeException carrying the name that was
        // searched for, not the alternate name.
        if (!found)
            throw new InvalidRequestTypeException(expressionName);

		return requestedType;
	}
    protected object ConstructRequestInstance(Type t, IPhysicsAlgorithm arg)
    {
        ConstructorInfo[] cia = t.GetConstructors();
        // Request classes must have exactly one public constructor, and it must take the
        // IPhysicsAlgorithm. A second constructor fails this assert, and a constructor with a
        // different signature fails in Invoke.
        Trace.Assert(cia.Length == 1, "There is only one constructors allowed in the Expression " + t);

        return cia[0].Invoke(new object[] { arg });
    }
	protected object ConstructRequestInstance(Type t) 
	{
        // Only a public parameterless constructor is used. Without one this returns null rather
        // than throwing.
        ConstructorInfo c = t.GetConstructor(Type.EmptyTypes);
		if (c != null) 
		{
			return c.Invoke(new object[0]);
        }
		return null;
	}
    private const int m_defaultPort = 3574;
    private Version m_serverVersion;
	private IPhysicsServer m_server;
    private static Assembly m_requestAssembly;
    private static Assembly m_physicsJsonAssembly;
}
}

namespace Agilent.Physics
{

/// <summary>
/// The base PhysicsResultEventArgs class.  This class is inherited by all of the algorithms that
/// return results.  A base PhysicsResultEventArgs contains the Physics version, the RequestID, and
/// the Information[] returned from the Physics Server.
/// </summary>

[Serializable()]
public class PhysicsResultEventArgs : System.EventArgs, ISerializable 
{
    /// <summary> Construct a PhysicsInformationEventArgs</summary>
    public PhysicsResultEventArgs() 
    {
        m_resultInformation = new PhysicsInformation[0];

        // The version is taken from this type's assembly-qualified name, so it is the version of
        // the assembly that defines the event args, not of the server.
        m_Version = new Version(GetType().AssemblyQualifiedName);
        // It is possible that some warnings are created which are associated with no specific request
        // An example of this is a ConversionWarning. To create this warning the server used the
        // returned archive to create a valid request.  It then compares the original archive with 
        // the one generated to identify any significant differences.  This warning therefore
        // must have meaning to a physics client interacting at this level of the API.
        m_RequestID = Guid.Empty;
    }

	/// <summary> Version associated with these results</summary>
	public IVersion Version { get { return m_Version; } }

    /// <summary> The information components returned by the algorithm (e.g. Errors, Warnings, KeepAlives, etc.)</summary>
    [System.ComponentModel.Browsable(false)] 
    public PhysicsInformation [] ResultInformation 
    {
        get {return m_resultInformation;}
    }

    /// <summary> Set the information components for the object</summary>
    public void setInformation(PhysicsInformation [] info) 
    {
        m_resultInformation = info;
    }

    /// <summary> The child algorithm assigned this a RequestID</summary>
    public Guid RequestID
    {
        get { return m_RequestID; }
    }

    /// <summary> The child algorithm assigned this a RequestID</summary>
    public void SetRequestID(Guid arg)
    {
        m_RequestID = arg;
    }

    /// <summary> The event client</summary>
    public ClientEventSupport EventClient
    {
        get { return m_EventClient; }
    }

    /// <summary> Set the event client</summary>
    public void SetEventClient(ClientEventSupport arg)
    {
        m_EventClient = arg;
    }

    /// <summary> Make PhysicsResultEventArgs serializable using the standard .Net framework </summary>
    public PhysicsResultEventArgs(SerializationInfo info, StreamingContext context)
    {
        // Keys are prefixed with the class name so that fields of derived classes cannot collide
        // with base fields in the same SerializationInfo.
        m_resultInformation = (PhysicsInformation[])info.GetValue("PhysicsResultEventArgs+m_resultInformation", typeof(PhysicsInformation[]));
        m_Version = (Version)(info.GetValue("PhysicsResultEventArgs+m_Version", typeof(Agilent.Physics.Version)));
        
        // RequestID is a new member of the serialized data.  It was
        // added in order to support Event Driven Coordination.
        // Because of this we need to allow for the fact that a serialized
        // PhysicsResultEventArgs may not have a Request ID.
        try
        {
            // Data serialized before RequestID existed has no such entry. GetValue throws in that
            // case, and the ID falls back to Guid.Empty.
            m_RequestID = (Guid)(info.GetValue("PhysicsResultEventArgs+m_RequestID", typeof(Guid)));
        }
        catch
        {
            m_RequestID = Guid.Empty;
        }
    }

    /// <summary> Make PhysicsResultEventArgs serializable using the standard .Net framework </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("PhysicsResultEventArgs+m_resultInformation", m_resultInformation);
        info.AddValue("PhysicsResultEventArgs+m_Version", m_Version);
        info.AddValue("PhysicsResultEventArgs+m_RequestID", m_RequestID);
    }

    /// <summary> Physics results</summary>
	private PhysicsInformation [] m_resultInformation;

    /// <summary> RequestID - used by the Event driven coordination</summary>
    private Guid m_RequestID;

    /// <summary>Version</summary>
	private Version m_Version;

    /// <summary>Event client</summary>
    [NonSerialized()]
    private ClientEventSupport m_EventClient;

}

/// <summary>
/// WaitForTriggerEventArgs is used for small 
/// transactions between an MeasurementRequest and its client.
/// </summary>

[Serializable()]
public class WaitForTriggerEventArgs : System.EventArgs, ISerializable
{
   /// <summary> Construct a WaitForTriggerEventArgs</summary>
    public WaitForTriggerEventArgs()
    {
        m_WaitForTriggerState = false;
    }

	/// <summary> Construct a WaitForTriggerEventArgs with the specified arguments.</summary>
    /// <param name="waitForTriggerState">boolean value specifying the state of WaitForTrigger.</param>
    public WaitForTriggerEventArgs(bool waitForTriggerState)
    {
        m_WaitForTriggerState = waitForTriggerState;
    }

    /// <summary> Retrieves whether a state of the WaitForTrigger from Measurement</summary>
    public bool WaitForTriggerState
    {
        get { return m_WaitForTriggerState; }
        set { m_WaitForTriggerState = value; }
    }

    /// <summary> Make WaitForTriggerEventArgs serializable using the standard .Net framework </summary>
    public WaitForTriggerEventArgs(SerializationInfo info, StreamingContext context)
    {
        // This key must match the string written in GetObjectData exactly, or deserialization
        // throws.
        m_WaitForTriggerState = info.GetBoolean("WaitForTriggerEventArgs+m_WaitForTriggerState");
    }

    /// <summary> Make WaitForTriggerEventArgs serializable using the standard .Net framework </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("WaitForTriggerEventArgs+m_WaitForTriggerState", m_WaitForTriggerState);
    }

    /// <summary> Raw "m_waitForTriggerState"</summary>
	private bool m_WaitForTriggerState;
}

/// <summary>
/// WaitingToArmTriggerEventArgs is used for small 
/// transactions between an MeasurementRequest and its client.
/// </summary>

[Serializable()]
public class WaitingToArmTriggerEventArgs : System.EventArgs, ISerializable
{
    /// <summary> Construct a WaitingToArmTriggerEventArgs</summary>
    public WaitingToArmTriggerEventArgs()
    {
        m_WaitingToArmTriggerState = false;
    }

	/// <summary> Construct a WaitingToArmTriggerEventArgs with the specified arguments.</summary>
    /// <param name="waitingToArmTriggerState">boolean value specifying the state of WaitingToArmTrigger.</param>
    public WaitingToArmTriggerEventArgs(bool waitingToArmTriggerState)
    {
        m_WaitingToArmTriggerState = waitingToArmTriggerState;
    }

    /// <summary> Retrieves whether a state of the WaitingToArmTrigger from Measurement</summary>
    public bool WaitingToArmTriggerState
    {
        get { return m_WaitingToArmTriggerState; }
        set { m_WaitingToArmTriggerState = value; }
    }

    /// <summary> Make WaitingToArmTriggerEventArgs serializable using the standard .Net framework </summary>
    public WaitingToArmTriggerEventArgs(SerializationInfo info, StreamingContext context)
    {
        // This key must match the string written in GetObjectData exactly, or deserialization
        // throws.
        m_WaitingToArmTriggerState = info.GetBoolean("WaitingToArmTriggerEventArgs+m_WaitingToArmTriggerState");
    }

    /// <summary> Make WaitingToArmTriggerEventArgs serializable using the standard .Net framework </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("WaitingToArmTriggerEventArgs+m_WaitingToArmTriggerState", m_WaitingToArmTriggerState);
    }

    /// <summary> Raw "m_waitingToArmTriggerState"</summary>
	private bool m_WaitingToArmTriggerState;
}

/// <summary>
/// The PhysicsResultShim wraps event handlers in shim delegates so that events
/// can be delivered through pluggable, marshallable intermediaries.
/// </summary>
public class PhysicsResultShim : System.MarshalByRefObject
{
    /// <summary>
    /// Each Create returns a delegate of the same type as its target, so the result can be attached
    /// wherever the original handler could.
    /// </summary>
    public static BaseCompleteEventHandler Create(BaseCompleteEventHandler target)
    {
        return HandlerShim.Create(target);
    }

    public static WaitForTriggerEventHandler Create(WaitForTriggerEventHandler target)
    {
        return HandlerShim.Create(target);
    }

    public static System.EventHandler Create(System.EventHandler target)
    {
        return HandlerShim.Create(target);
    }

    public static WaitingToArmTriggerEventHandler Create(WaitingToArmTriggerEventHandler target)
    {
        return HandlerShim.Create(target);
    }

    public static AbortCompleteEventHandler Create(AbortCompleteEventHandler target)
    {
        return HandlerShim.Create(target);
    }
}

}

namespace Agilent.Physics
{
/// <summary>
/// The version class is a data structure used by the Server available as part of the fixed API.
/// </summary>

[Serializable()]
public class Version : IVersion, ISerializable 
{
	/// <summary> Create a Version Class from a string</summary>
	/// <param name="versionString">Version as a single string</param>
	/// <exception cref="System.ArgumentException">"Invalid string version, 
	/// 'version' parameter is not a valid version string</exception>
	public Version (string versionString) 
	{
		//	Check for Raw .NET AQN "Version=" and parse if found.
		if (versionString.IndexOf( "Version=", 0 ) > 0) 
		{
			versionString = versionString.Replace( " ", "" );
			versionString = versionString.Replace("Version=", "");
			char[] chars = new char[] {','};
			string[] parts = versionString.Split(chars);
			InitVersionInformation(parts[2]);
			return;
		}
		InitVersionInformation(versionString);

	}

	public int Major
	{
		get { return m_Major; }
	}

	public int Minor
	{
		get { return m_Minor; }
	}

	public int Build
	{
		get { return m_Build; }
	}

	public int Revision
	{
		get { return m_Revision; }
	}

	private void InitVersionInformation(string versionString)
	{
		if (versionString!=null)
		{
			string [] parts = versionString.Split(new char [] {'.'});
			try 
			{
				if (parts.Length>0)
				{
					m_Major = int.Parse(parts[0]);
					if (parts.Length>1) 
					{
						m_Minor = int.Parse(parts[1]);
						if (parts.Length>2) 
						{
							m_Build = int.Parse(parts[2]);
							if (parts.Length>3) 
							{
								m_Revision = int.Parse(parts[3]);
							}
						}
					}
				}
			} 
			catch (System.Exception ) 
			{
				// Any non-numeric or overflowing component is reported as ArgumentException, and
				// the components parsed before it stay set.
				throw (new System.ArgumentException("'version' parameter is not a valid version string"));
			}
		}

	}

	/// <summary> Create an empty Version Class</summary>
	public Version () 
	{}

	/// <summary>
	/// All four keys are required. Deserializing data without one of them throws.
	/// </summary>
	public Version(SerializationInfo info, StreamingContext context) 
	{
		m_Major = info.GetInt32("Version+m_Major");
		m_Minor = info.GetInt32("Version+m_Minor");
		m_Build = info.GetInt32("Version+m_Build");
		m_Revision = info.GetInt32("Version+m_Revision");
	}
	
	public void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		info.AddValue("Version+m_Major", m_Major);
		info.AddValue("Version+m_Minor", m_Minor);
		info.AddValue("Version+m_Build", m_Build);
		info.AddValue("Version+m_Revision", m_Revision);
	}

	public override bool Equals(object obj) 
	{
		if (obj == null)
			return false;

		if (! (obj is Version))
			return false;

		Version v = obj as Version;
		if (v.Major == this.Major && v.Minor == this.Minor && v.Build == this.Build && v.Revision == this.Revision)
			return true;
		return false;
	}

	public static bool Equals(object obj1, object obj2) 
	{
		// Two nulls are equal, and a null is never equal to a non-null.
		if (obj1 == null) 
			return (obj2 == null);

		if ((obj1 is Version) && (obj2 is Version)) 
		{
			Version v1 = (Version) obj1;
			Version v2 = (Version) obj2;
			return v1.Equals(v2);
		}

		// Mixed types fall back to the first object's own Equals.
		return obj1.Equals(obj2);
	}

    public static bool operator ==(Version obj1, Version obj2)
    {
        return Equals(obj1, obj2);
    }

    public static bool operator !=(Version obj1, Version obj2)
    {
        return (!Equals(obj1, obj2));
    }

    public static bool operator >(Version obj1, Version obj2)
    {
        // A null version is never greater, and any non-null version is greater than null.
        if (obj1 == null) return false;
        if (obj2 == null) return true;

        if (obj1 == obj2) return false;

        if (obj1.Major > obj2.Major) return true;
        if (obj1.Major < obj2.Major) return false;
        if (obj1.Minor > obj2.Minor) return true;
        if (obj1.Minor < obj2.Minor) return false;
        if (obj1.Build > obj2.Build) return true;
        if (obj1.Build < obj2.Build) return false;
        if (obj1.Revision > obj2.Revision) return true;

        return false;
    }

    public static bool operator <(Version obj1, Version obj2)
    {
        // "<" is defined through ">" with swapped arguments, so the two operators cannot disagree.
        return (obj2 > obj1);
    }

    public static bool operator >=(Version obj1, Version obj2)
    {
        // The comparison operators are built on ==, which goes through the static Equals and so
        // handles null operands.
        if (obj1 == obj2 || obj1 > obj2)
            return true;
        return false;
    }

    public static bool operator <=(Version obj1, Version obj2)
    {
        if (obj1 == obj2 || obj1 < obj2)
            return true;
        return false;
    }

	public override int GetHashCode()
	{
		// To allow for overflow situations we will just xor the components
		return 0 ^ Major.GetHashCode() ^ Minor.GetHashCode() ^ Build.GetHashCode() ^ Revision.GetHashCode();
	}

	public override string ToString()
	{
		return m_Major.ToString() + "." + m_Minor.ToString() + "." + m_Build.ToString() + "." + m_Revision.ToString();
	}
	
	private int m_Major;

	private int m_Minor;

	private int m_Build;

	private int m_Revision;
}

}

namespace Agilent.Physics
{

/// <summary>
/// The numeric values are fixed explicitly, so they can be exchanged between client and server.
/// </summary>
public enum ExecutionStatus
	{
		/// <summary> Pending</summary>
		Pending = 0,
		/// <summary> Executing</summary>
		Executing = 1,
		/// <summary> Idle</summary>
		Idle = 2
	}

[Serializable()]
public enum InformationType
	{
		/// <summary> Error</summary>
		Error = 0,
		/// <summary> Warning</summary>
		Warning = 1,
		/// <summary> Information</summary>
		Information = 2		
	}

public interface IPhysicsRequest 
{
	/// <summary> Process</summary>
	void Process();

    /// <summary> Process</summary>
    void Process(bool ASAP);

	/// <summary> Abort</summary>
    void Abort();

    /// <summary> Dispose</summary>
    void Dispose();

    /// <summary> BaseComplete</summary>
	event BaseCompleteEventHandler BaseComplete;

    /// <summary> AbortComplete</summary>
    event AbortCompleteEventHandler AbortComplete;

	/// <summary> PreviewSettings</summary>
	/// <returns> EventArgs</returns>
	EventArgs PreviewSettings();

	/// <summary> DataRead</summary>
	/// <param name="channel"></param>
	/// <param name="offset"></param>
	/// <param name="length"></param>
	/// <param name="resourceHandle"></param>
	/// <returns> double []</returns>
	double [] DataRead (
		int channel,
		int offset,
		int length,
		Guid resourceHandle);

	/// <summary> DataReadFloat</summary>
    /// <param name="channel"></param>
	/// <param name="offset"></param>
	/// <param name="length"></param>
	/// <param name="resourceHandle"></param>
	/// <returns> float []</returns>
	float [] DataReadFloat (
		int channel,
		int offset,
		int length,
		Guid resourceHandle);

	/// <summary> DataReadLength</summary>
	/// <returns> int</returns>
	int DataReadLength ();

	/// <summary> PhysicsParameters</summary>
	IPhysicsParameters PhysicsParameters
	{
		get;
	}
	
	/// <summary> ServerVersion</summary>
	Version ServerVersion
	{
		get;
	}

	/// <summary> ClientVersion</summary>
	Version ClientVersion
	{
		get;
	}

	/// <summary> GetRequestInterface</summary>
	/// <param name="interfaceType"></param>
	/// <returns> object</returns>
	object GetRequestInterface (
		Type interfaceType);

	/// <summary> ChangeParameters </summary>
	void ChangeParameters();

    /// <summary> The child algorithm assigned this a RequestID</summary>
    Guid RequestID
    {
      get; set;
    }


}

}

namespace Agilent.Physics
{

/// <summary>
/// The result of the RequestTypesList request is a list of names of Algorithms that can be scheduled on the 
/// physics server.
/// </summary>

namespace RequestTypesList
{
[Serializable()]
public class RequestTypesListEventArgs : PhysicsResultEventArgs, ISerializable
{
    public RequestTypesListEventArgs()
    {
        m_requestsList = new String[0];
    }


    //
    // Refactored PhysicsResultEventArgs maps containing events back to request types that
    // set them.   We only need one property.
    //
    //	An array of the valid request types
    public String[] ValidRequestsList
    {
        get
        {
            // An empty list is reported as null, not as an empty array, so callers must check for
            // null.
            if (m_requestsList.Length == 0)
                return null;
            else
                return m_requestsList;
        }
    }

    public void setRequestsList(String[] list)
    {
        m_requestsList = list;
    }


    /// <summary> Make RequestTypesListEventArgs serializable using the standard .Net framework </summary>
    public RequestTypesListEventArgs(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        // This class re-implements ISerializable, so the serializer calls this class's
        // GetObjectData and this constructor. The base part is restored first.
        m_requestsList = (String[])(info.GetValue("RequestTypesListEventArgs+m_requestsList", typeof(String[])));
    }


    /// <summary> Make RequestTypesListEventArgs serializable using the standard .Net framework </summary>
    new public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue("RequestTypesListEventArgs+m_requestsList", m_requestsList);
    }

    /// <summary> Event assemblage for marshalling</summary>
    private String[] m_requestsList;
}
}

namespace RequestTypesList
{
public class RequestTypesListRequest : PhysicsRequest
{

    public RequestTypesListRequest(IPhysicsAlgorithm algorithm)
        : base()
    {
        m_algorithm = algorithm;

        // The parameters hold the algorithm so that the request's parameters can be passed on to
        // the server-side algorithm.
        m_Parameters = new PhysicsParameters();
        m_Parameters.Algorithm = algorithm;
    }

    public event RequestTypesList.CompleteHandler Complete
    {

         add
        {
            // Locking on the request serializes add and remove. The handler itself is stored on
            // the algorithm, which must implement IRequestTypesEvents or the cast throws.
            Monitor.Enter(this);
            try
            {
                ((IRequestTypesEvents)m_algorithm).Complete += value;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         remove
        {
            Monitor.Enter(this);
            try
            {
                ((IRequestTypesEvents)m_algorithm).Complete -= value;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
}

namespace RequestTypesList
{
/// <summary>
/// RequestTypesListShim extends the PhysicsResultShim class but does not require
/// specialization as its interface signatures are fixed.
/// </summary>

public class RequestTypesListShim : PhysicsResultShim
{
    #region Generic Event Delegates w/Native Interfaces

    /// <summary> To be able to generalize a shim object it needs to have a Create
    /// function that allows for the identification of the target delegate. In
    /// our usage a target will be a generic event.  In the case of the shim
    /// objects here the generic event extends a Loader shim object that can call
    /// a pluggable shim - if one has been provided.
    /// </summary>
    public static RequestTypesList.CompleteHandler Create(RequestTypesList.CompleteHandler target)
    {
        // The returned delegate has the same type as the target, so it can be attached to the
        // Complete event in place of the handler.
        return HandlerShim.Create(target);
    }
    #endregion
}
}

}

namespace Agilent.Physics.ParallelBatch
{
/// <summary>
/// Complete is the only event that is raised summarizing the ParallelBatch operation.
/// </summary>
[Serializable()]
public class CompleteEventArgs : Agilent.Physics.PhysicsResultEventArgs, ISerializable
{
    /// <summary> Construct a CompleteEventArgs</summary>
    public CompleteEventArgs() : base() { }


    /// <summary> Make CompleteEventArgs serializable using the standard .Net framework </summary>
    public CompleteEventArgs(SerializationInfo info, StreamingContext context) : base(info, context) { }

    /// <summary> Make CompleteEventArgs serializable using the standard .Net framework </summary>
    new public void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); }
}
}

namespace Agilent.Physics.ParallelBatch
{
/// <summary>
/// Parameters of a ParallelBatch request
/// </summary>

public class ParallelBatchParams : PhysicsParameters, IParallelBatchParams
{

    #region IParallelBatchParams
    public Hashtable ParametersHT
    {
        set
        {
            // Only the "Requests" entry is taken from the table. If its value is not an ArrayList,
            // Requests becomes null.
            System.Collections.IEnumerator en = value.Keys.GetEnumerator();
            while (en.MoveNext())
            {
                if (string.Compare(en.Current as string, "Requests") == 0)
                    m_Requests = value["Requests"] as ArrayList;
            }
            // The caller's hashtable is always cleared after reading, including entries that were
            // not used.
            value.Clear();
        }
    }
    public ArrayList Requests
    {
        get { return m_Requests; }
        set { m_Requests = value; }
    }
    #endregion
    public ParallelBatchParams() : base() { }

    private ArrayList m_Requests;
}
}

namespace Agilent.Physics.ParallelBatch
{
/// <summary>
/// The ParallelBatchRequest object exposes a number of properties and methods that are
/// used to monitor and control the execution of a ParallelBatch. In
/// particular the request object allows the caller to specify
/// a list of physics requests to be performed in a given "batch" processing,
/// in an asynchronous parallel sense.
///
/// The request set processing is initiated by calling the Process() method.
/// Processing may be immediate (in-line) if desired by passing in a value
/// of true to Process().
///
/// This class also exposes the Complete event and a Complete event handler
/// that is invoked by the algorithm to inform the client that all or some
/// of the array of requests have finished.
/// </summary>

public class ParallelBatchRequest : PhysicsRequest, IParallelBatchParams, IParallelBatchEvents
{
    public bool notifyFlag;

    #region IBatchAlgorithm Support
    #region IBatchParams

    /// <summary> PhysicsParameters</summary>
    public ParallelBatchParams PhysicsParameters
    {
        get { return m_Parameters as ParallelBatchParams; }
    }


    #endregion

    #region ParallelBatchRequest Process() and Abort() methods

    /// <summary> Schedules the requests of this ParallelBatchRequest</summary>
    public override void Process()
    {
        // Process() without arguments does not ask for immediate execution.
        Process(false);
    }

    /// <summary> Schedules the requests of this ParallelBatchRequest</summary>
    /// <param name="ASAP">boolean argument to specify immediate execution of request</param>
    public override void Process(bool ASAP)
    {
        // This static lock is shared with every other request's Process and Abort, so scheduling
        // and aborting never interleave across requests.
        lock (Agilent.Physics.PhysicsRequest.m_ProcessLock)
        {
            int count = 0;
            int totalCount = this.Requests.Count;
            foreach (PhysicsRequest request in this.Requests)
            {
                // Each child is told its position and the batch size. With three requests the
                // indexes are 0, 1 and 2, each with a total of 3.
                request.PhysicsParameters.CurrentIndex = count;
                request.PhysicsParameters.TotalCount = totalCount;
                // Clearing the abort flag lets a batch that was aborted earlier run again.
                request.PhysicsParameters.AbortRequested = false;

                //  Obtain the serialized state of this request - we use it to plumb to the Batch Algorithm
                PhysicsParameters p = request.PhysicsParameters as PhysicsParameters;
                // Children whose parameters are not PhysicsParameters are scheduled without the
                // serialized-algorithm flag.
                if (p != null)
                    p.SerializeAlgorithm = true;

                ++count;
            }

            this.PhysicsParameters.AbortRequested = false;
            // The Requests setter can replace the list, so the parameters are pointed at the
            // current list again before scheduling.
            this.PhysicsParameters.Requests = this.Requests;

            // The parallel batch sends its own parameters, which refer to the live child list and
            // not to copies. Changes to the children before they run are therefore visible to the
            // server.
            if (m_algorithm != null)
                m_algorithm.Schedule(this.PhysicsParameters, ASAP);
        }
    }

    /// <summary>
    /// Aborts the processing of the requests in this ParallelBatchRequest
    /// </summary>
    public override void Abort()
    {
        // Children are aborted before the batch itself, all under the shared process lock, so an
        // abort cannot run in the middle of a Process call.
        lock (Agilent.Physics.PhysicsRequest.m_ProcessLock)
        {
            foreach (IPhysicsRequest r in this.Requests)
            {
                r.Abort();
            }
            base.Abort();
        }
    }

    #endregion

    /// <summary> Synchronize pluggable events</summary>
    private object m_eventLock = new object();
    #endregion

    /// <summary> Construct ParallelBatchRequest</summary>
    /// <param name="algorithm">Algorithm being specialized</param>
    public ParallelBatchRequest(IPhysicsAlgorithm algorithm)
        : base()
    {
        m_algorithm = algorithm;

        m_Parameters = new ParallelBatchParams();
        // The parameters share this same list object, so items added to Requests are scheduled
        // without further wiring until Requests is replaced.
        m_Requests = new ArrayList();

        m_Parameters.Algorithm = algorithm;
        this.PhysicsParameters.Requests = m_Requests;
    }

    #region IBatchAlgorithm

    /// <summary> Requests</summary>
    public ArrayList Requests
    {
        get { return m_Requests; }
        set { m_Requests = value; }
    }

    /// <summary> Event assemblage for marshalling</summary>
    private ArrayList m_Requests;

    /// <summary> Raised when the batch has completed </summary>
    public event Agilent.Physics.ParallelBatch.CompleteEventHandler Complete
    {
        // The handler is stored on the algorithm, which must implement IParallelBatchEvents or the
        // cast throws. A private lock object serializes add and remove.
        add
        {
                    Monitor.Enter(m_eventLock);
                    try
                    {
                        ((IParallelBatchEvents) m_algorithm).Complete += value;
                    }
                    finally
                    {
                        Monitor.Exit(m_eventLock);
                    }
        }

        remove
        {
                    Monitor.Enter(m_eventLock);
                    try
                    {
                        ((IParallelBatchEvents) m_algorithm).Complete -= value;
                    }
                    finally
                    {
                        Monitor.Exit(m_eventLock);
                    }
        }
    }

    #endregion
}
}

namespace Agilent.Physics.ParallelBatch
{
/// <summary>
/// The interface contract between the EventShim object and the ParallelBatchRequest fits the
/// BaseCompleteEventHandler representation found in the BaseComplete property
/// of the PhysicsRequest.  The BaseCompleteEventHandler is representative of the method
/// signature which obviates the need for each and every algorithm class to bring about its
/// own variant scheme.  On the receipt of a BaseComplete event the target may "cast"
/// its arguments in its own special way (downcast or upcast interface polymorphism).
/// </summary>

public class EventShim : Agilent.Physics.PhysicsResultShim
{
    #region Generic Event Delegates w/Native Interfaces

    /// <summary> To be able to generalize a shim object it needs to have a Create
    /// function that allows for the identification of the target delegate. In
    /// our usage a target will be a generic event.  In the case of the shim
    /// objects here the generic event extends a Loader shim object that can call
    /// a pluggable shim - if one has been provided.
    /// </summary>
    public static Agilent.Physics.ParallelBatch.CompleteEventHandler
        Create(Agilent.Physics.ParallelBatch.CompleteEventHandler target)
    {
        // The returned delegate has the same type as the target, so it can be attached to the
        // Complete event in place of the handler.
        return HandlerShim.Create(target);
    }
    #endregion
}
}

namespace Agilent.Physics.Batch
{
/// <summary>
/// Complete is the only event that is raised summarizing the batch operation.
/// </summary>

[Serializable()]
public class CompleteEventArgs : Agilent.Physics.PhysicsResultEventArgs, ISerializable
{
    /// <summary> Construct a CompleteEventArgs</summary>
    public CompleteEventArgs() : base() { }


    /// <summary> Make CompleteEventArgs serializable using the standard .Net framework </summary>
    public CompleteEventArgs(SerializationInfo info, StreamingContext context) : base(info, context) { }

    /// <summary> Make CompleteEventArgs serializable using the standard .Net framework </summary>
    new public void GetObjectData(SerializationInfo info, StreamingContext context) { base.GetObjectData(info, context); }
}
}

namespace Agilent.Physics.Batch
{
/// <summary>
/// The BatchRequest object exposes a number of properties and methods that are
/// used to monitor and control the execution of a batch of physics jobs. In
/// particular the request object allows the caller to specify
/// a list of physics requests to be performed in a given "batch" processing.
///
/// The request may be canceled by calling the Abort() method.
///
/// The request set processing is initiated by calling the Process() method.
/// Processing may be immediate (in-line) if desired by passing in a value
/// of true to Process().
///
/// This class also exposes the Complete event and a Complete event handler
/// that is invoked by the algorithm to inform the client that all or some
/// of the array of requests have finished.
/// </summary>

public class BatchRequest : PhysicsRequest, IBatchParams, IBatchEvents
{
    public bool notifyFlag;

    #region Process() and Abort() methods

    /// <summary> Schedules the requests of this BatchRequest</summary>
    public override void Process()
    {
        // Process() without arguments does not ask for immediate execution.
        Process(false);
    }

    /// <summary> Schedules the requests of this BatchRequest</summary>
    /// <param name="ASAP">boolean argument to specify immediate execution of request</param>
    public override void Process(bool ASAP)
    {
        lock(Agilent.Physics.PhysicsRequest.m_ProcessLock)
        {
            int count = 0;
            // Every child sees the child count only. The batch's own parameters, appended after
            // the children, are not counted.
            int totalCount = this.Requests.Count;
            ArrayList requestList = new ArrayList();
            foreach(PhysicsRequest request in this.Requests)
            {
                request.PhysicsParameters.CurrentIndex = count;
                request.PhysicsParameters.TotalCount = totalCount;
                request.PhysicsParameters.AbortRequested = false;

                //  Obtain the serialized state of this request - we use it to plumb to the Batch Algorithm
                PhysicsParameters p = request.PhysicsParameters as PhysicsParameters;
                if (p != null)
                    p.SerializeAlgorithm = true;

                // Each child's parameters are cloned after its index and flags are set. The
                // scheduled list is then a snapshot, and later edits to a child do not reach this
                // run.
                requestList.Add(((ICloneable) request.PhysicsParameters).Clone() as PhysicsParameters);

                ++count;
            }
            this.PhysicsParameters.AbortRequested = false;
            // The batch's own parameters always come last, so the scheduled list has N + 1 entries
            // for N children.
            requestList.Add(this.PhysicsParameters);

            // Without an algorithm, Process only updates the child parameters and schedules
            // nothing.
            if (m_algorithm != null)
                m_algorithm.Schedule(requestList, ASAP);
        }
    }

    /// <summary>
    /// Aborts the processing of the requests in this BatchRequest
    /// </summary>
    public override void Abort()
    {
        // Children are aborted before the batch itself, under the shared process lock, so an abort
        // cannot run in the middle of a Process call.
        lock (Agilent.Physics.PhysicsRequest.m_ProcessLock)
        {
            foreach (IPhysicsRequest r in this.Requests)
            {
                r.Abort();
            }

            base.Abort();
        }
    }

    #endregion

    /// <summary> Synchronize pluggable events</summary>
    private object m_eventLock = new object();

    /// <summary> Construct BatchRequest</summary>
    /// <param name="algorithm">Algorithm being specialized</param>
    public BatchRequest(IPhysicsAlgorithm algorithm)
        : base()
    {
        m_algorithm = algorithm;

        m_Parameters = new PhysicsParameters();
        m_Parameters.Algorithm = algorithm;

        // Unlike the parallel batch, these parameters do not hold the child list. Children are
        // passed as clones when Process runs.
        m_Requests = new ArrayList();
    }

    #region IBatchParams

    /// <summary> Requests</summary>
    public ArrayList Requests
    {
        get { return m_Requests; }
        set { m_Requests = value; }
    }

    /// <summary> Event assemblage for marshalling</summary>
    private ArrayList m_Requests;
    #endregion

    /// <summary> Raised when the batch has completed </summary>
    public event CompleteEventHandler Complete
    {
        // The handler is stored on the algorithm, which must implement IBatchEvents or the cast
        // throws. A private lock object serializes add and remove.
        add
        {
            Monitor.Enter(m_eventLock);
            try
            {
                ((IBatchEvents) m_algorithm).Complete += value;
            }
            finally
            {
                Monitor.Exit(m_eventLock);
            }
        }

        remove
        {
            Monitor.Enter(m_eventLock);
            try
            {
                ((IBatchEvents)m_algorithm).Complete -= value;
            }
            finally
            {
                Monitor.Exit(m_eventLock);
            }
        }
    }
}
}

namespace Agilent.Physics.Batch
{
/// <summary>
/// The interface contract between the EventShim object and the BatchRequest fits the
/// BaseCompleteEventHandler representation found in the BaseComplete property
/// of the PhysicsRequest.  The BaseCompleteEventHandler is representative of the method
/// signature which obviates the need for each and every algorithm class to bring about its
/// own variant scheme.  On the receipt of a BaseComplete event the target may "cast"
/// its arguments in its own special way (downcast or upcast interface polymorphism).
/// </summary>
public class EventShim : Agilent.Physics.PhysicsResultShim
{
    #region Generic Event Delegates w/Native Interfaces

    /// <summary> To be able to generalize a shim object it needs to have a Create
    /// function that allows for the identification of the target delegate. In
    /// our usage a target will be a generic event.  In the case of the shim
    /// objects here the generic event extends a Loader shim object that can call
    /// a pluggable shim - if one has been provided.
    /// </summary>
    public static Agilent.Physics.Batch.CompleteEventHandler
        Create(Agilent.Physics.Batch.CompleteEventHandler target)
    {
        // The returned delegate has the same type as the target, so it can be attached to the
        // Complete event in place of the handler.
        return HandlerShim.Create(target);
    }
    #endregion
}
}

namespace Agilent.Physics.AlignmentsList
{
/// <summary>
/// The AlignmentsListEventArgs object is used by the AlignmentsListRequest to return
/// information about a pending AlignmentsList execution.  Request returns a list of all
/// defined Alignment information.
/// </summary>

[Serializable()]
public class AlignmentsListEventArgs : Agilent.Physics.PhysicsResultEventArgs, ISerializable
{
    /// <summary> Construct a AlignmentsListEventArgs</summary>
    public AlignmentsListEventArgs() : base() { }

    #region AlignmentsList Result realization
    //
    // Refactored PhysicsResultEventArgs maps containing events back to request types that
    // set them.   We only need two properties here.
    //
    //	A hashtable of the Physics AlignmentsList
    public Hashtable ValidAlignmentsHT
    {
        get { return m_AlignmentsHT; }
    }

    //	An array list of the Physics Alignment Groups
    public ArrayList ValidGroupsList
    {
        get { return m_GroupsList; }
    }
    /// <summary>
    /// The list is stored as given, without a copy, so later changes by the caller show in these
    /// event args.
    /// </summary>
    public void setGroupsList(ArrayList list)
    {
        m_GroupsList = list;
    }
    public void setAlignmentsHT(Hashtable ht)
    {
        m_AlignmentsHT = ht;
    }
    #endregion

    /// <summary> Make AlignmentsListEventArgs serializable using the standard .Net framework </summary>
    public AlignmentsListEventArgs(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        // Both keys are required. Data without them makes deserialization throw.
        m_AlignmentsHT = (Hashtable)info.GetValue("AlignmentsListEventArgs+m_AlignmentsHT", typeof(Hashtable));
        m_GroupsList = (ArrayList)info.GetValue("AlignmentsListEventArgs+m_GroupsList", typeof(ArrayList));
    }

    /// <summary> Make AlignmentsListEventArgs serializable using the standard .Net framework </summary>
    new public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // The base fields are written first, then the alignment table and the group list, under
        // keys that match the deserializing constructor.
        base.GetObjectData(info, context);
        info.AddValue("AlignmentsListEventArgs+m_AlignmentsHT", m_AlignmentsHT);
        info.AddValue("AlignmentsListEventArgs+m_GroupsList", m_GroupsList);
    }

    /// <summary> Event assemblage for marshalling</summary>
    private Hashtable m_AlignmentsHT;

    /// <summary> Event assemblage for marshalling</summary>
    private ArrayList m_GroupsList;
}
}

namespace Agilent.Physics.AlignmentsList
{
public class AlignmentsListRequest : PhysicsRequest, IAlignmentsListEvents
{
    public AlignmentsListRequest(IPhysicsAlgorithm algorithm)
        : base()
    {
        m_algorithm = algorithm;

        m_Parameters = new PhysicsParameters();
        m_Parameters.Algorithm = algorithm;
    }

    public event AlignmentsList.CompleteHandler Complete
    {

         add
        {
            // Locking on the request serializes add and remove. The handler is stored on the
            // algorithm, which must implement IAlignmentsListEvents or the cast throws.
            Monitor.Enter(this);
            try
            {
                ((IAlignmentsListEvents)m_algorithm).Complete += value;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         remove
        {
            Monitor.Enter(this);
            try
            {
                ((IAlignmentsListEvents)m_algorithm).Complete -= value;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
}

namespace Agilent.Physics.AlignmentsList
{
/// <summary>
/// AlignmentsListShim extends the PhysicsResultShim class but does not require
/// specialization as its interface signatures are fixed.
/// </summary>

public class AlignmentsListShim : PhysicsResultShim
{
    #region Generic Event Delegates w/Native Interfaces

    /// <summary> To be able to generalize a shim object it needs to have a Create
    /// function that allows for the identification of the target delegate. In
    /// our usage a target will be a generic event.  In the case of the shim
    /// objects here the generic event extends a Loader shim object that can call
    /// a pluggable shim - if one has been provided.
    /// </summary>
    public static AlignmentsList.CompleteHandler Create(AlignmentsList.CompleteHandler target)
    {
        // The returned delegate has the same type as the target, so it can be attached to the
        // Complete event in place of the handler.
        return HandlerShim.Create(target);
    }
    #endregion
}
}
