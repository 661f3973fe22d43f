/*
 * Plain holder for a worker thread and string values that go with it.
 */
using System.Threading;

namespace Pelrevan.ESP301
{
    public class ThreadInfo
    {
        public Thread m_threadForCycle;

        public string m_targetValue;

        public string m_listBoxStatusValue;

        public string m_currentLoopValue;
    }
}
