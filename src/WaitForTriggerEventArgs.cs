using System;
using System.Runtime.Serialization;

namespace Agilent.Physics
{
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
}
