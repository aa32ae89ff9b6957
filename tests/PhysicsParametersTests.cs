/*
 * Checks how PhysicsParameters works with an abort handler. SetAbortHandler hands the parameters'
 * Guid to the handler and reports whether it is executing or an abort was already requested. Only
 * setting AbortRequested to true makes doAbort run.
 */
using System;
using System.Collections.Generic;
using Agilent.SAPhysics.Interfaces;
using Xunit;

namespace Agilent.Physics.Tests
{
	public class PhysicsParametersTests
	{
		/// <summary>
		/// Records what PhysicsParameters hands it, and Executing chooses what setExecutingGuid
		/// answers.
		/// </summary>
		private class AbortHandler : IPhysicsAbortHandler
		{
			public bool Executing;
			public Guid ExecutingGuid;
			public List<Guid> Aborted = new List<Guid>();

			public void doAbort( Guid guid)
			{
				Aborted.Add( guid);
			}

			public bool setExecutingGuid( Guid guid)
			{
				ExecutingGuid = guid;
				return Executing;
			}
		}

		[Fact]
		public void SetAbortHandlerReportsExecutingOrAnEarlierAbort()
		{
			PhysicsParameters parameters = new PhysicsParameters();
			AbortHandler handler = new AbortHandler { Executing = true };

			Assert.True( parameters.SetAbortHandler( handler));
			Assert.Equal( parameters.Guid, handler.ExecutingGuid);

			handler.Executing = false;
			Assert.False( parameters.SetAbortHandler( handler));

			parameters.AbortRequested = true;
			// Once AbortRequested is true, the call answers true even with no handler.
			Assert.True( parameters.SetAbortHandler( null));
		}

		[Fact]
		public void OnlyRequestingAnAbortCallsTheHandler()
		{
			PhysicsParameters parameters = new PhysicsParameters();
			AbortHandler handler = new AbortHandler();
			parameters.SetAbortHandler( handler);

			// Clearing the flag is expected to leave doAbort uncalled.
			parameters.AbortRequested = false;
			Assert.Empty( handler.Aborted);

			parameters.AbortRequested = true;
			Assert.Equal( new[] { parameters.Guid }, handler.Aborted);
		}
	}
}
