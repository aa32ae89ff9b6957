/*
 * Exercises a request factory bound to an in-process PhysicsServer: it checks which request and
 * alignment types it builds from a name and that they come with data. Built requests are run
 * through Process, Abort and ChangeParameters, and their completion and abort events are recorded
 * by a shared Events recorder and awaited with WaitFor, because the events are raised
 * asynchronously. Further tests cover interface negotiation through CheckForInterface, saving and
 * recalling settings through a file, and splitting "host:port" text. The batch tests share one
 * helper, so the sequential and parallel batches are held to the same order of events.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using Agilent.Physics.AlignmentsList;
using Agilent.Physics.Batch;
using Agilent.Physics.ParallelBatch;
using Agilent.Physics.RequestTypesList;
using Agilent.SAPhysics;
using Agilent.SAPhysics.Alignment;
using Agilent.SAPhysics.ExternalMixing;
using Agilent.SAPhysics.Interfaces;
using Xunit;

namespace Agilent.Physics.Tests
{
	/// <summary>
	/// What the factory builds and runs, in-process through the stand-in server.
	/// </summary>
	public class FactoryTests
	{
		/// <summary>
		/// Every test gets a fresh factory, because xUnit creates a new class instance per test, so
		/// no built request leaks between tests.
		/// </summary>
		private readonly PhysicsRequestFactory m_Factory = new PhysicsRequestFactory( new PhysicsServer());

		/// <summary>
		/// The algorithm of an older server: it has no IPhysicsAlgorithm5, supports no interface
		/// it is asked of, and has lost its connection when parameters are changed.
		/// </summary>
		private class OldStyleAlgorithm : IPhysicsAlgorithm
		{
			public IVersion ServerVersion { get { return new Version( typeof( PhysicsServer).AssemblyQualifiedName); } }
			public bool TypeInterfaceSupported( string providerType, string interfaceName) { return false; }
			public void Schedule( object parameters, bool ASAP) { }
			public void Abort( IPhysicsParameters parameters) { }
			/// <summary>
			/// The algorithm's ChangeParameters always throws here, so a request built on it must
			/// let the exception escape rather than swallow it.
			/// </summary>
			public void ChangeParameters( IPhysicsParameters parameters) { throw new RemotingException( "The connection to the server is lost."); }
			public void AddBaseCompleteHandler( BaseCompleteEventHandler handler, Guid guid) { }
			public void RemoveBaseCompleteHandler( BaseCompleteEventHandler handler, Guid guid) { }
		}

		/// <summary>
		/// A factory that looks up a plugged-in request class.
		/// </summary>
		private class PluginFactory : PhysicsRequestFactory
		{
			public PluginFactory() : base( new PhysicsServer()) { }

			public Type Find( string requestType)
			{
				// ConstructType is reached only through this subclass, which lets the tests see
				// its exception for an unknown name instead of the null that ConstructRequest
				// gives.
				return ConstructType( typeof( PhysicsServer).Assembly, requestType);
			}
		}

		[Fact]
		public void ConstructRequestMakesLocalAndServerTypes()
		{
			Assert.IsType<RequestTypesListRequest>( m_Factory.ConstructRequest( "RequestTypesList"));
			Assert.IsType<BatchRequest>( m_Factory.ConstructRequest( "Batch"));
			Assert.IsType<ParallelBatchRequest>( m_Factory.ConstructRequest( "ParallelBatch"));
			Assert.IsType<AlignmentsListRequest>( m_Factory.ConstructRequest( "AlignmentsList"));
			// MixerSetup is also built with an extra argument of 2, which must still yield a
			// MixerSetupRequest.
			Assert.IsType<MixerSetupRequest>( m_Factory.ConstructRequest( "MixerSetup", 2));
			Assert.Null( m_Factory.ConstructRequest( "NoSuchType"));
			// The exception message must quote the requested name exactly as given, dots included.
			Assert.Contains( "\"No.SuchRequest\"", Assert.Throws<InvalidRequestTypeException>( () => new PluginFactory().Find( "No.SuchRequest")).Message);
		}

		[Fact]
		public void ConstructAlignmentFillsData()
		{
			AlignmentRequest alignment = Assert.IsType<AlignmentRequest>( m_Factory.ConstructAlignment( "Amplitude"));
			Assert.IsType<AlignmentData>( alignment.Data);
			// An unknown alignment name yields null, the same rule ConstructRequest keeps for
			// unknown request names.
			Assert.Null( m_Factory.ConstructAlignment( "NoSuchAlignment"));
		}

		[Fact]
		public void NullServerIsRefused()
		{
			Assert.Throws<ArgumentNullException>( () => new PhysicsRequestFactory( (IPhysicsServer)null));
		}

		[Fact]
		public void RequestTypesListDeliversTheServedTypes()
		{
			RequestTypesListRequest request = (RequestTypesListRequest)m_Factory.ConstructRequest( "RequestTypesList");
			string[] types = null;
			Events events = new Events();
			request.Complete += ( sender, e) => { types = e.ValidRequestsList; events.Add( "Complete"); };
			request.Process();

			// WaitFor(1) blocks until one event is recorded; Single then also fails if Complete
			// fired more than once.
			Assert.Single( events.WaitFor( 1));
			// The order is checked as well as the content, so the list must come back in the order
			// the server registers the types.
			Assert.Equal( new[] { "RequestTypesList", "Batch", "ParallelBatch", "AlignmentsList", "MixerSetup" }, types);
		}

		[Fact]
		public void AlignmentsListDeliversTheTableAndGroups()
		{
			AlignmentsListRequest request = (AlignmentsListRequest)m_Factory.ConstructRequest( "AlignmentsList");
			AlignmentsListEventArgs result = null;
			Events events = new Events();
			request.Complete += ( sender, e) => { result = e; events.Add( "Complete"); };
			request.Process();

			Assert.Single( events.WaitFor( 1));
			Assert.Equal( "Receiver", result.ValidAlignmentsHT["Amplitude"]);
			// Three alignments in all, and "Amplitude" must be mapped to its group name
			// "Receiver".
			Assert.Equal( 3, result.ValidAlignmentsHT.Count);
			// The groups are sorted first, so this check does not depend on the order in which the
			// server lists them.
			Assert.Equal( new[] { "Receiver", "Reference" }, Sorted( result.ValidGroupsList));
		}

		[Fact]
		public void BatchRunsEachChildThenCompletesAndAbortsAll()
		{
			BatchRequest batch = (BatchRequest)m_Factory.ConstructRequest( "Batch");
			Events events = new Events();
			batch.Complete += ( sender, e) => events.Add( "batch");
			RunsEachChildThenCompletesAndAbortsAll( batch, batch.Requests, events);
		}

		[Fact]
		public void ParallelBatchRunsEachChildThenCompletesAndAbortsAll()
		{
			ParallelBatchRequest batch = (ParallelBatchRequest)m_Factory.ConstructRequest( "ParallelBatch");
			Events events = new Events();
			batch.Complete += ( sender, e) => events.Add( "batch");
			RunsEachChildThenCompletesAndAbortsAll( batch, batch.Requests, events);
		}

		[Fact]
		public void ProcessFillsTheClientNameAndCompletesWithTheRequestID()
		{
			IPhysicsRequest request = m_Factory.ConstructRequest( "MixerSetup");
			request.RequestID = Guid.NewGuid();
			Guid completedID = Guid.Empty;
			Events events = new Events();
			request.BaseComplete += ( sender, e) => { completedID = e.RequestID; events.Add( "complete"); };
			request.AbortComplete += ( sender, e) => events.Add( "aborted");

			request.Process();

			Assert.Single( events.WaitFor( 1));
			Assert.Equal( request.RequestID, completedID);
			// Process must fill in ClientName on the parameters before sending them; a request
			// that keeps the empty default fails here.
			Assert.NotEqual( String.Empty, ((IPhysicsParameters4)request.PhysicsParameters).ClientName);

			request.Abort();
			// Abort is allowed after completion, and its event must come after the completion
			// event that is already recorded.
			Assert.Equal( new[] { "complete", "aborted" }, events.WaitFor( 2));
		}

		[Fact]
		public void ChangeParametersHandsTheParametersToTheAlgorithm()
		{
			PhysicsRequest request = (PhysicsRequest)m_Factory.ConstructRequest( "MixerSetup");
			request.ChangeParameters();

			IPhysicsParameters changed = ((Algorithm)request.Algorithm).Parameters;
			// The algorithm must receive the same parameters object, not a copy; the Guid check is
			// a second view of that identity.
			Assert.Same( request.PhysicsParameters, changed);
			Assert.Equal( request.PhysicsParameters.Guid, changed.Guid);
			Assert.Throws<RemotingException>( () => new RequestTypesListRequest( new OldStyleAlgorithm()).ChangeParameters());
		}

		[Fact]
		public void RequestInterfacesAreAnsweredByTheServer()
		{
			IPhysicsRequest batch = m_Factory.ConstructRequest( "Batch");
			Assert.Same( batch, batch.GetRequestInterface( typeof( IBatchParams)));
			Assert.Null( batch.GetRequestInterface( typeof( IParallelBatchParams)));

			PhysicsParameters parameters = new PhysicsParameters();
			CheckForInterface checker = new CheckForInterface( batch.PhysicsParameters.Algorithm, parameters);
			// The in-process algorithm counts as new style and supports IPhysicsParameters4 but
			// not IBatchParams.
			Assert.True( checker.NewStyleAlgorithmSerialzer);
			Assert.True( checker.TypeInterfaceSupported( typeof( IPhysicsParameters4).FullName));
			Assert.False( checker.TypeInterfaceSupported( typeof( IBatchParams).FullName));

			checker.Algorithm = new OldStyleAlgorithm();
			Assert.False( checker.NewStyleAlgorithmSerialzer);
			Assert.False( checker.TypeInterfaceSupported( typeof( IPhysicsParameters4).FullName));
			checker.Algorithm = batch.PhysicsParameters.Algorithm;
			// Putting the new-style algorithm back still refuses IBatchParams, so the answer comes
			// from the current algorithm and not from the earlier one.
			Assert.False( checker.TypeInterfaceSupported( typeof( IBatchParams).FullName));
			checker.Algorithm = null;
			Assert.False( checker.NewStyleAlgorithmSerialzer);
			// With no algorithm at all, the checker reports no new-style serializer but accepts
			// any interface name.
			Assert.True( checker.TypeInterfaceSupported( typeof( IBatchParams).FullName));
		}

		[Fact]
		public void SaveThenRecallRestoresTheSettings()
		{
			MixerSetupRequest saved = (MixerSetupRequest)m_Factory.ConstructRequest( "MixerSetup");
			saved.Harmonic = 4;
			saved.Bias = 1.25;
			string file = Path.GetTempFileName();
			try
			{
				saved.Save( file);
				MixerSetupRequest recalled = (MixerSetupRequest)m_Factory.ConstructRequest( "MixerSetup");
				// Recall must overwrite a freshly built request's defaults with the saved Harmonic
				// of 4 and Bias of 1.25.
				recalled.Recall( file);

				Assert.Equal( 4, recalled.Harmonic);
				Assert.Equal( 1.25, recalled.Bias);
			}
			finally
			{
				File.Delete( file);
			}
			// The file is deleted by now, and Assert.Throws requires the exception to be exactly
			// System.Exception, not a subclass.
			Assert.Throws<Exception>( () => saved.Recall( file));
		}

		[Fact]
		public void ParsesHostAndPort()
		{
			string host;
			int port;
			m_Factory.ParseHostnamePort( "lab1:5025", out host, out port);
			Assert.Equal( "lab1:5025", host + ":" + port);
			m_Factory.ParseHostnamePort( "lab1", out host, out port);
			// With no port given, the parsed port must be 3574.
			Assert.Equal( "lab1:3574", host + ":" + port);

			Assert.Throws<ArgumentException>( () => m_Factory.ParseHostnamePort( "lab1:port", out host, out port));
			// A port with too many digits to fit in an int must give ArgumentException, just as a
			// port that is not a number does.
			Assert.Throws<ArgumentException>( () => m_Factory.ParseHostnamePort( "lab1:99999999999", out host, out port));
		}

		/// <summary>
		/// Adds two MixerSetup children to the batch's request list before Process, so the batch
		/// runs only children added up front.
		/// </summary>
		private void RunsEachChildThenCompletesAndAbortsAll( IPhysicsRequest batch, ArrayList requests, Events events)
		{
			batch.AbortComplete += ( sender, e) => events.Add( "batch aborted");
			for( int i = 0; i < 2; i++)
			{
				string name = "child " + i;
				IPhysicsRequest child = m_Factory.ConstructRequest( "MixerSetup");
				child.BaseComplete += ( sender, e) => events.Add( name);
				child.AbortComplete += ( sender, e) => events.Add( name + " aborted");
				requests.Add( child);
			}

			batch.Process();

			// The children must complete in the order they were added, and the batch must complete
			// after its last child.
			Assert.Equal( new[] { "child 0", "child 1", "batch" }, events.WaitFor( 3));
			for( int i = 0; i < requests.Count; i++)
			{
				IPhysicsParameters p = ((IPhysicsRequest)requests[i]).PhysicsParameters;
				// Each child must know its place: the first child reads "0/2" and the second
				// "1/2".
				Assert.Equal( i + "/2", p.CurrentIndex + "/" + p.TotalCount);
			}

			batch.Abort();
			// The first three recorded events are the completions, so the last three of six must
			// be the aborts, children first and in order, then the batch.
			Assert.Equal( new[] { "child 0 aborted", "child 1 aborted", "batch aborted" }, events.WaitFor( 6).GetRange( 3, 3));
		}

		private static string[] Sorted( ArrayList list)
		{
			// ToArray with typeof(string) throws if any entry is not a string, so a group list
			// holding other objects fails the test here.
			string[] items = (string[])list.ToArray( typeof( string));
			Array.Sort( items);
			return items;
		}
	}
}
