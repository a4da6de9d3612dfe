/*
 * A concurrent queue that drops its oldest items after each add so that at most Size remain.
 */
using System.Collections.Concurrent;

namespace Zebra.NGE.API
{
    public class FixedSizedQueue<T> : ConcurrentQueue<T>
    {
        public int Size { get; private set; }
        private readonly object syncObject = new object();

        public FixedSizedQueue(int size)
        {
            Size = size;
        }

        /// <summary>
        /// Hides rather than overrides the base Enqueue, so adds made through a ConcurrentQueue
        /// reference skip the trimming.
        /// </summary>
        public void Enqueue(T obj)
        {
            base.Enqueue(obj);
            lock (syncObject)
            {
                while (base.Count > Size)
                {
                    T outObj;
                    base.TryDequeue(out outObj);
                }
            }
        }
    }
}
