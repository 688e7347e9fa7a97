using System;
using System.Collections.Generic;


namespace CaldaZa
{
    /// <summary>
    /// Class for Trace Stack. Please note:
    /// iItem1stElement = 0, last item is iStackSize - 1. The last item on the stackt represents the newest measurement data.
    /// STACKSIZE is needed for 4 sec timespan for evaluation - msecEvalTimspanxyz / iTime2CycleMSECmin + 1 + 5 savety margin.
    /// </summary>
    public class cFixedSizeStack<T>
    {
        public const int STACKSIZE_DEFAULT = 500;
        List<T> lstItems;
        int stackSize;

        /// <summary>
        /// read-only property: maximum number of entries
        /// </summary>
        public int iStackSize
        {
            get { return stackSize; }
            private set { stackSize = value; }
        }
        /// <summary>
        /// read-only property
        /// </summary>
        public int iCount
        {
            get { return lstItems.Count; }
        }

        public cFixedSizeStack()
            : this(STACKSIZE_DEFAULT)
        {
            return;
        }

        public cFixedSizeStack(int piiStackSize)
        {
            // A size of zero or less falls back to STACKSIZE_DEFAULT, so capacity is always at
            // least 1.
            iStackSize = (piiStackSize > 0 ? piiStackSize : STACKSIZE_DEFAULT);
            lstItems = new List<T>(iStackSize);

            return;
        }

        // <summary>
        /// Pushes the data onto the Stack The Index of the previously oldest element is decremented by 1
        /// </summary>
        public void Push(T item)
        {
            // At capacity the oldest entry (list index 0) is dropped before adding, so iCount
            // never exceeds iStackSize.
            if (lstItems.Count >= this.iStackSize)
            {
                this.lstItems.RemoveAt(0);
            }

            lstItems.Add(item);

            return;
        }

        /// <summary>
        // Retrieves the data reference from the Stack and removes the data 
        /// </summary>
        /// <returns></returns>
        public T Pop()
        {
            return popOrPeek(true);
        }

        /// <summary>
        // Retrieves the data reference from the Stack without removing the data 
        /// </summary>
        /// <returns></returns>
        public T Peek()
        {
            return popOrPeek(false);
        }

        /// <summary>
        /// Retrieves at given index the data reference from the stack
        /// </summary>
        public T PopAt(int piiIndex)
        {
            return peekAtOrPopAt(piiIndex, true);
        }

        /// <summary>
        /// Retrieves at given index the data reference from the stack without removing the data
        /// (0 = latest = top of stack)
        /// </summary>
        /// <returns></returns>
        public T PeekAt(int piiIndex)
        {
            return peekAtOrPopAt(piiIndex, false);
        }

        public void Clear()
        {
            this.lstItems.Clear();
            return;
        }

        /// <summary>
        /// order: latest [0] .. oldest [iCount-1]
        /// </summary>
        /// <returns></returns>
        public T[] ToArray()
        {
            T[] t2Return = new T[this.lstItems.Count];

            for (int i = 0; i < this.lstItems.Count; ++i)
            {
                // Copies in reverse, so the array follows the PeekAt indexing: newest at 0, oldest
                // last.
                t2Return[i] = this.lstItems[this.lstItems.Count - (i + 1)];
            }

            return t2Return;
        }

        /// <summary>
        /// Removes from the bottom end, the same entry Push drops on overflow; it does nothing on
        /// an empty stack.
        /// </summary>
        public void RemoveOldest()
        {
            if (this.lstItems.Count > 0)
            {
                this.lstItems.RemoveAt(0);
            }

            return;
        }

        private T popOrPeek(bool pibPop)
        {
            T t2Return;

            if (this.lstItems.Count > 0)
            {
                t2Return = this.lstItems[this.lstItems.Count - 1];
                if (pibPop)
                {
                    this.lstItems.RemoveAt(this.lstItems.Count - 1);
                }

            }
            else
            {
                // An empty stack returns default(T) rather than throwing.
                t2Return = default(T);
            }

            return t2Return;
        }

        private T peekAtOrPopAt(int piiIndex, bool pibPop)
        {
            T t2Return;

            // Caller index 0 is the newest item, so it maps to list index Count - 1; with Count 5,
            // index 0 reads list[4] and index 4 reads list[0].
            int iRealIndex = this.lstItems.Count - (piiIndex + 1);
            // Out-of-range indexes, negative ones included, return default(T) instead of throwing,
            // so a null or zero result can mean either a missing entry or a stored default.
            if ((iRealIndex >= 0) && (iRealIndex < this.lstItems.Count))
            {
                t2Return = this.lstItems[iRealIndex];
                if (pibPop)
                {
                    this.lstItems.RemoveAt(iRealIndex);
                }

            }
            else
            {
                t2Return = default(T);
            }

            return t2Return;
        }
    }
}
