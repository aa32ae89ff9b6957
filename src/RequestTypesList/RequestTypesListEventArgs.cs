using System;
using System.Runtime.Serialization;

namespace Agilent.Physics.RequestTypesList
{
/// <summary>
/// The result of the RequestTypesList request is a list of names of Algorithms that can be scheduled on the 
/// physics server.
/// </summary>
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
