using System;
using System.Runtime.Serialization;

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
}
