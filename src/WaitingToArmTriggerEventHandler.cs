/*
 * Declares the handler signature for events that carry WaitingToArmTriggerEventArgs.
 */
namespace Agilent.Physics
{
	public delegate void WaitingToArmTriggerEventHandler( object sender, WaitingToArmTriggerEventArgs e);
}
