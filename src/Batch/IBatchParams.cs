/*
 * Declares a getter-only property that exposes a batch's requests as an untyped ArrayList.
 */
using System.Collections;

namespace Agilent.Physics.Batch
{
	public interface IBatchParams
	{
		ArrayList Requests { get; }
	}
}
