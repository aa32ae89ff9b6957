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
