/*
 * Calls each shim's returned delegate directly, with no remoting, and checks that the wrapped
 * handler gets the very same sender and args objects.
 */
using System;
using Xunit;

namespace Agilent.Physics.Tests
{
	public class ShimTests
	{
		[Fact]
		public void ShimsCallTheWrappedHandlerWithTheSameSenderAndArgs()
		{
			object sender = new object();
			object seenSender = null;
			EventArgs seenArgs = null;

			PhysicsResultEventArgs result = new PhysicsResultEventArgs();
			PhysicsResultShim.Create( new BaseCompleteEventHandler( ( s, e) => { seenSender = s; seenArgs = e; }))( sender, result);
			Assert.Same( sender, seenSender);
			Assert.Same( result, seenArgs);

			// A null sender must pass through as null.
			PhysicsResultShim.Create( new AbortCompleteEventHandler( ( s, e) => { seenSender = s; seenArgs = e; }))( null, result);
			Assert.Null( seenSender);

			WaitingToArmTriggerEventArgs arm = new WaitingToArmTriggerEventArgs( true);
			// PhysicsResultShim.Create also accepts a WaitingToArmTriggerEventHandler, whose args
			// type differs from the result args above.
			PhysicsResultShim.Create( new WaitingToArmTriggerEventHandler( ( s, e) => seenArgs = e))( sender, arm);
			Assert.Same( arm, seenArgs);

			Batch.CompleteEventArgs batchDone = new Batch.CompleteEventArgs();
			// The Batch and RequestTypesList shims take lambdas directly, so their Create fixes
			// the handler type.
			Batch.EventShim.Create( ( s, e) => seenArgs = e)( sender, batchDone);
			Assert.Same( batchDone, seenArgs);

			RequestTypesList.RequestTypesListEventArgs types = new RequestTypesList.RequestTypesListEventArgs();
			RequestTypesList.RequestTypesListShim.Create( ( s, e) => seenArgs = e)( sender, types);
			Assert.Same( types, seenArgs);
		}
	}
}
