using System;
using System.Runtime.Serialization;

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
