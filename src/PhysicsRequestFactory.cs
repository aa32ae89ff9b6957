using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting;
using System.Text;
using System.Text.RegularExpressions;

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
