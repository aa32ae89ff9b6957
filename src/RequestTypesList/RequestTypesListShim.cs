namespace Agilent.Physics.RequestTypesList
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
