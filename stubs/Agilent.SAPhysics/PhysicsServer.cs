// Stand-in for the measurement server, which drives instrument hardware and can't be had here.
// It serves a few request types whose algorithms raise the events that the library listens for.
using System;
using System.Collections;
using System.Collections.Generic;
using Agilent.Physics;

namespace Agilent.SAPhysics
{
	public class PhysicsServer : MarshalByRefObject, IPhysicsServer
	{
		/// <summary>
		/// The request types served, each with the algorithm that a new request of it gets.
		/// </summary>
		internal static readonly Dictionary<string, Func<Algorithm>> RequestTypes = new Dictionary<string, Func<Algorithm>>
		{
			{ "RequestTypesList", () => new RequestTypesListAlgorithm() },
			{ "Batch", () => new BatchAlgorithm() },
			{ "ParallelBatch", () => new ParallelBatchAlgorithm() },
			{ "AlignmentsList", () => new AlignmentsListAlgorithm() },
			{ "MixerSetup", () => new Algorithm() },
		};

		/// <summary>
		/// The alignments served, each with the name of its group.
		/// </summary>
		internal static readonly Hashtable Alignments = new Hashtable
		{
			{ "Frequency", "Reference" },
			{ "Amplitude", "Receiver" },
			{ "Flatness", "Receiver" },
		};

		internal static readonly Agilent.Physics.Version AssemblyVersion =
			new Agilent.Physics.Version( typeof( PhysicsServer).Assembly.GetName().Version.ToString());

		public IVersion Version
		{
			get { return AssemblyVersion; }
		}

		public IPhysicsAlgorithm InitializeAlgorithm( string requestType, int queue)
		{
			Func<Algorithm> create;
			return RequestTypes.TryGetValue( requestType, out create) ? create() : null;
		}

		public IPhysicsAlgorithm InitializeAlignmentAlgorithm( string alignmentType)
		{
			return Alignments.ContainsKey( alignmentType) ? new AlignmentAlgorithm() : null;
		}

		/// <summary>
		/// A served server stays until its program stops.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
