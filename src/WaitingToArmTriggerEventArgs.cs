using System;
using System.Runtime.Serialization;

namespace Agilent.Physics
{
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
}
