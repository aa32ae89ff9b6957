using System;
using System.Collections;
using System.Threading;

namespace Agilent.Physics.Batch
{
/// <summary>
/// The BatchRequest object exposes a number of properties and methods that are
/// used to monitor and control the execution of a batch of physics jobs. In
/// particular the request object allows the caller to specify
/// a list of physics requests to be performed in a given "batch" processing.
///
/// The request may be canceled by calling the Abort() method.
///
/// The request set processing is initiated by calling the Process() method.
/// Processing may be immediate (in-line) if desired by passing in a value
/// of true to Process().
///
/// This class also exposes the Complete event and a Complete event handler
/// that is invoked by the algorithm to inform the client that all or some
/// of the array of requests have finished.
/// </summary>

public class BatchRequest : PhysicsRequest, IBatchParams, IBatchEvents
{
    public bool notifyFlag;

    #region Process() and Abort() methods

    /// <summary> Schedules the requests of this BatchRequest</summary>
    public override void Process()
    {
        // Process() without arguments does not ask for immediate execution.
        Process(false);
    }

    /// <summary> Schedules the requests of this BatchRequest</summary>
    /// <param name="ASAP">boolean argument to specify immediate execution of request</param>
    public override void Process(bool ASAP)
    {
        lock(Agilent.Physics.PhysicsRequest.m_ProcessLock)
        {
            int count = 0;
            // Every child sees the child count only. The batch's own parameters, appended after
            // the children, are not counted.
            int totalCount = this.Requests.Count;
            ArrayList requestList = new ArrayList();
            foreach(PhysicsRequest request in this.Requests)
            {
                request.PhysicsParameters.CurrentIndex = count;
                request.PhysicsParameters.TotalCount = totalCount;
                request.PhysicsParameters.AbortRequested = false;

                //  Obtain the serialized state of this request - we use it to plumb to the Batch Algorithm
                PhysicsParameters p = request.PhysicsParameters as PhysicsParameters;
                if (p != null)
                    p.SerializeAlgorithm = true;

                // Each child's parameters are cloned after its index and flags are set. The
                // scheduled list is then a snapshot, and later edits to a child do not reach this
                // run.
                requestList.Add(((ICloneable) request.PhysicsParameters).Clone() as PhysicsParameters);

                ++count;
            }
            this.PhysicsParameters.AbortRequested = false;
            // The batch's own parameters always come last, so the scheduled list has N + 1 entries
            // for N children.
            requestList.Add(this.PhysicsParameters);

            // Without an algorithm, Process only updates the child parameters and schedules
            // nothing.
            if (m_algorithm != null)
                m_algorithm.Schedule(requestList, ASAP);
        }
    }

    /// <summary>
    /// Aborts the processing of the requests in this BatchRequest
    /// </summary>
    public override void Abort()
    {
        // Children are aborted before the batch itself, under the shared process lock, so an abort
        // cannot run in the middle of a Process call.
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

    /// <summary> Construct BatchRequest</summary>
    /// <param name="algorithm">Algorithm being specialized</param>
    public BatchRequest(IPhysicsAlgorithm algorithm)
        : base()
    {
        m_algorithm = algorithm;

        m_Parameters = new PhysicsParameters();
        m_Parameters.Algorithm = algorithm;

        // Unlike the parallel batch, these parameters do not hold the child list. Children are
        // passed as clones when Process runs.
        m_Requests = new ArrayList();
    }

    #region IBatchParams

    /// <summary> Requests</summary>
    public ArrayList Requests
    {
        get { return m_Requests; }
        set { m_Requests = value; }
    }

    /// <summary> Event assemblage for marshalling</summary>
    private ArrayList m_Requests;
    #endregion

    /// <summary> Raised when the batch has completed </summary>
    public event CompleteEventHandler Complete
    {
        // The handler is stored on the algorithm, which must implement IBatchEvents or the cast
        // throws. A private lock object serializes add and remove.
        add
        {
            Monitor.Enter(m_eventLock);
            try
            {
                ((IBatchEvents) m_algorithm).Complete += value;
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
                ((IBatchEvents)m_algorithm).Complete -= value;
            }
            finally
            {
                Monitor.Exit(m_eventLock);
            }
        }
    }
}
}
