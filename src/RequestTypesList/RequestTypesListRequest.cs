/*
 * Wraps a server-side algorithm as the client request for the list of request types. Handlers
 * added to or removed from Complete are passed straight on to that algorithm rather than stored
 * here.
 */
using System.Threading;

namespace Agilent.Physics.RequestTypesList
{
public class RequestTypesListRequest : PhysicsRequest
{

    public RequestTypesListRequest(IPhysicsAlgorithm algorithm)
        : base()
    {
        m_algorithm = algorithm;

        m_Parameters = new PhysicsParameters();
        m_Parameters.Algorithm = algorithm;
    }

    public event RequestTypesList.CompleteHandler Complete
    {

         add
        {
            // Add and remove both lock this instance. The algorithm must implement
            // IRequestTypesEvents, or the cast throws.
            Monitor.Enter(this);
            try
            {
                ((IRequestTypesEvents)m_algorithm).Complete += value;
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
                ((IRequestTypesEvents)m_algorithm).Complete -= value;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
}
