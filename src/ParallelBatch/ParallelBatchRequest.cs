using System.Collections;
using System.Threading;

namespace Agilent.Physics.ParallelBatch
{
/// <summary>
/// The ParallelBatchRequest object exposes a number of properties and methods that are
/// used to monitor and control the execution of a ParallelBatch. In
/// particular the request object allows the caller to specify
/// a list of physics requests to be performed in a given "batch" processing,
/// in an asynchronous parallel sense.
///
/// The request set processing is initiated by calling the Process() method.
/// Processing may be immediate (in-line) if desired by passing in a value
/// of true to Process().
///
/// This class also exposes the Complete event and a Complete event handler
/// that is invoked by the algorithm to inform the client that all or some
/// of the array of requests have finished.
/// </summary>

public class ParallelBatchRequest : PhysicsRequest, IParallelBatchParams, IParallelBatchEvents
{
    public bool notifyFlag;

    #region IBatchAlgorithm Support
    #region IBatchParams

    /// <summary> PhysicsParameters</summary>
    public ParallelBatchParams PhysicsParameters
    {
        get { return m_Parameters as ParallelBatchParams; }
    }


    #endregion

    #region ParallelBatchRequest Process() and Abort() methods

    /// <summary> Schedules the requests of this ParallelBatchRequest</summary>
    public override void Process()
    {
        // Process() without arguments does not ask for immediate execution.
        Process(false);
    }

    /// <summary> Schedules the requests of this ParallelBatchRequest</summary>
    /// <param name="ASAP">boolean argument to specify immediate execution of request</param>
    public override void Process(bool ASAP)
    {
        // This static lock is shared with every other request's Process and Abort, so scheduling
        // and aborting never interleave across requests.
        lock (Agilent.Physics.PhysicsRequest.m_ProcessLock)
        {
            int count = 0;
            int totalCount = this.Requests.Count;
            foreach (PhysicsRequest request in this.Requests)
            {
                // Each child is told its position and the batch size. With three requests the
                // indexes are 0, 1 and 2, each with a total of 3.
                request.PhysicsParameters.CurrentIndex = count;
                request.PhysicsParameters.TotalCount = totalCount;
                // Clearing the abort flag lets a batch that was aborted earlier run again.
                request.PhysicsParameters.AbortRequested = false;

                //  Obtain the serialized state of this request - we use it to plumb to the Batch Algorithm
                PhysicsParameters p = request.PhysicsParameters as PhysicsParameters;
                // Children whose parameters are not PhysicsParameters are scheduled without the
                // serialized-algorithm flag.
                if (p != null)
                    p.SerializeAlgorithm = true;

                ++count;
            }

            this.PhysicsParameters.AbortRequested = false;
            // The Requests setter can replace the list, so the parameters are pointed at the
            // current list again before scheduling.
            this.PhysicsParameters.Requests = this.Requests;

            // The parallel batch sends its own parameters, which refer to the live child list and
            // not to copies. Changes to the children before they run are therefore visible to the
            // server.
            if (m_algorithm != null)
                m_algorithm.Schedule(this.PhysicsParameters, ASAP);
        }
    }

    /// <summary>
    /// Aborts the processing of the requests in this ParallelBatchRequest
    /// </summary>
    public override void Abort()
    {
        // Children are aborted before the batch itself, all under the shared process lock, so an
        // abort cannot run in the middle of a Process call.
        lock (Agilent.Physics.PhysicsRequest.m_ProcessLock)
        {
            foreach (IPhysicsRequest r in this.Requests)
            {
                r.Abort();
            }
            base.Abort();
        }
    }

    #endregion

    /// <summary> Synchronize pluggable events</summary>
    private object m_eventLock = new object();
    #endregion

    /// <summary> Construct ParallelBatchRequest</summary>
    /// <param name="algorithm">Algorithm being specialized</param>
    public ParallelBatchRequest(IPhysicsAlgorithm algorithm)
        : base()
    {
        m_algorithm = algorithm;

        m_Parameters = new ParallelBatchParams();
        // The parameters share this same list object, so items added to Requests are scheduled
        // without further wiring until Requests is replaced.
        m_Requests = new ArrayList();

        m_Parameters.Algorithm = algorithm;
        this.PhysicsParameters.Requests = m_Requests;
    }

    #region IBatchAlgorithm

    /// <summary> Requests</summary>
    public ArrayList Requests
    {
        get { return m_Requests; }
        set { m_Requests = value; }
    }

    /// <summary> Event assemblage for marshalling</summary>
    private ArrayList m_Requests;

    /// <summary> Raised when the batch has completed </summary>
    public event Agilent.Physics.ParallelBatch.CompleteEventHandler Complete
    {
        // The handler is stored on the algorithm, which must implement IParallelBatchEvents or the
        // cast throws. A private lock object serializes add and remove.
        add
        {
                    Monitor.Enter(m_eventLock);
                    try
                    {
                        ((IParallelBatchEvents) m_algorithm).Complete += value;
                    }
                    finally
                    {
                        Monitor.Exit(m_eventLock);
                    }
        }

        remove
        {
                    Monitor.Enter(m_eventLock);
                    try
                    {
                        ((IParallelBatchEvents) m_algorithm).Complete -= value;
                    }
                    finally
                    {
                        Monitor.Exit(m_eventLock);
                    }
        }
    }

    #endregion
}
}
