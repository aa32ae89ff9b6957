using System;
using System.Collections;
using System.Runtime.Serialization;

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
