/*
 * Builds an alignments-list request around a server algorithm and passes Complete subscriptions
 * straight through to that algorithm, so the algorithm, not the request, holds and raises the
 * handlers.
 */
using System.Threading;

namespace Agilent.Physics.AlignmentsList
{
public class AlignmentsListRequest : PhysicsRequest, IAlignmentsListEvents
{
    public AlignmentsListRequest(IPhysicsAlgorithm algorithm)
        : base()
    {
        m_algorithm = algorithm;

        m_Parameters = new PhysicsParameters();
        m_Parameters.Algorithm = algorithm;
    }

    public event AlignmentsList.CompleteHandler Complete
    {

         add
        {
            // Locking on this request runs adds and removes one at a time; the cast throws unless
            // the algorithm implements IAlignmentsListEvents.
            Monitor.Enter(this);
            try
            {
                ((IAlignmentsListEvents)m_algorithm).Complete += value;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
         remove
        {
            Monitor.Enter(this);
            try
            {
                ((IAlignmentsListEvents)m_algorithm).Complete -= value;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
}
