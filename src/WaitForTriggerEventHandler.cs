/*
 * Declares the handler signature for events that carry WaitForTriggerEventArgs.
 */
namespace Agilent.Physics
{
	public delegate void WaitForTriggerEventHandler( object sender, WaitForTriggerEventArgs e);
}
