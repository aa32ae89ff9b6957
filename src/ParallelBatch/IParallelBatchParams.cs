/*
 * Mirrors the batch params interface, exposing parallel-batch requests as an untyped ArrayList.
 */
using System.Collections;

namespace Agilent.Physics.ParallelBatch
{
	public interface IParallelBatchParams
	{
		ArrayList Requests { get; }
	}
}
