/*
 * Parameters of a parallel batch that carry its child requests, set directly or taken from a
 * Hashtable.
 */
using System.Collections;

namespace Agilent.Physics.ParallelBatch
{
/// <summary>
/// Parameters of a ParallelBatch request
/// </summary>

public class ParallelBatchParams : PhysicsParameters, IParallelBatchParams
{

    #region IParallelBatchParams
    public Hashtable ParametersHT
    {
        set
        {
            System.Collections.IEnumerator en = value.Keys.GetEnumerator();
            while (en.MoveNext())
            {
                // Only a string key equal to "Requests" is read, and a value that is not an
                // ArrayList sets null; without that key m_Requests stays as it was, and the
                // caller's table is emptied afterwards either way.
                if (string.Compare(en.Current as string, "Requests") == 0)
                    m_Requests = value["Requests"] as ArrayList;
            }
            value.Clear();
        }
    }
    public ArrayList Requests
    {
        get { return m_Requests; }
        set { m_Requests = value; }
    }
    #endregion
    public ParallelBatchParams() : base() { }

    private ArrayList m_Requests;
}
}
