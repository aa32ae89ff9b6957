namespace Agilent.Physics
{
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
