/*
 * Keeps jobs in a locked, doubly linked list whose links (next, previous, queue) live on the
 * JobType items themselves. Enqueue appends at the tail after detaching the item from any queue it
 * was in, and Dequeue takes from the head. Unlink, Remove and ReplaceItem splice items out of, or
 * into, the middle. The queue is also its own enumerator: GetEnumerator resets one shared cursor
 * and returns this, so two enumerations running at once move the same cursor.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using Support;

namespace Velrinia.WebSpider
{
    [Serializable]
    public class JobQueue:IEnumerable<JobType>, IEnumerator<JobType>
    {
        public short jobType;
        public short jobStatus;
        protected int size;
        protected JobType head = null;
        protected JobType tail = null;
        /// <summary>
        /// Enumeration cursor shared by every enumerator this queue hands out. Null means
        /// enumeration has ended or Dispose ran.
        /// </summary>
        protected JobType current = null;
        public object tag;

        object IEnumerator.Current
        {
            get { return current; }
        }
        public JobType Current
        {
            get { return current; }
        }
        public JobType CurrentJob
        {
            get { return current; }
        }

        public IEnumerator<JobType> GetEnumerator()
        {
            Reset();

            return this;
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            IEnumerator<JobType> IE = GetEnumerator();
            return IE;
        }

        void IDisposable.Dispose()
        {
            current = null;
        }

        /// <summary>
        /// Advances the cursor one link. Once the cursor is null it stays null, so later calls keep
        /// returning false until Reset.
        /// </summary>
        public bool MoveNext()
        {
            if (current == null)
                return false;
            current = current.next;
            if (current == null)
                return false;
            return true;
        }
        public void Reset()
        {
            // A throwaway Job2 sits as a sentinel in front of head, so the first MoveNext lands on
            // head, or returns false on an empty queue.
            current = new Job2(-1, null, null, null);
            current.next = head;
        }

        public JobQueue(short j_type, short j_status):this()
        {
            jobType = j_type;
            jobStatus = j_status;
        }
        private JobQueue()
        {
            head = null;
            tail = null;
            size = 0;
        }

        public void Add(JobType j)
        {
            Enqueue(j);
        }

        public void Enqueue(JobType j)
        {
            if (j == null)
                return;
            // An item already in this queue is unlinked first and then appended, which moves it to
            // the tail.
            if (j.queue != null)
            {
                j.queue.Unlink(j);
            }
            lock (this)
            {

                if (head == null)
                    head = j;
                else
                {
                    // tail is non-null here because head and tail are set together on the first
                    // add and cleared together when the list empties.
                    tail.next = j;
                    j.previous = tail;
                }

                tail = j;
                size++;
                j.queue = this;
            }
        }

        public void EnqueueAll(short jobType, List<PageDescriptor> files)
        {
            // Holding the lock across the loop keeps the batch contiguous; the lock taken inside
            // Enqueue re-enters the same monitor. Each descriptor becomes a new Job2 carrying the
            // given type, its title and its url.
            lock (this)
            {
                int cnt = files.Count;

                for (int i = 0; i < cnt; i++)
                {
                    PageDescriptor jb = files[i];
                    Enqueue(new Job2(jobType, jb.Title, jb.Url, null));
                }
            }
        }

        public JobType Dequeue()
        {
            lock (this)
            {
                if (head == null)
                    return null;
                JobType temp_head = head;
                head = head.next;
                // Removing the last item empties the list, so tail is cleared too; otherwise the
                // next Enqueue would link onto a detached node.
                if (head == null)
                    tail = null;
                else
                    head.previous = null;
                temp_head.previous = null;
                temp_head.next = null;
                size--;
                temp_head.queue = null;
                return temp_head;
            }
        }

        public JobType Peek()
        {
            lock (this)
            {
                return head;
            }
        }

        public int GetCount()
        {
            lock (this)
            {
                return size;
            }
        }

        /// <summary>
        /// Reads size without the lock, so the value can be stale while another thread is changing
        /// the queue.
        /// </summary>
        public int GetCountUnlocked()
        {
            return size;
        }

        public int Count()
        {
            return GetCount();
        }

        public int J()
        {
            return GetCount();
        }

        public int K()
        {
            return GetCount();
        }

        public int Size()
        {
            return GetCountUnlocked();
        }

        public void T(JobType j)
        {
            Enqueue(j);
        }

        public void q()
        {
            Clear();
        }


        public void Clear()
        {
            lock (this)
            {
                while (head != null)
                {
                    JobType temp = head.next;
                    head.ClearLinks();
                    head = temp;
                }
                tail = null;
                size = 0;
            }
        }

        public void Remove(JobType j)
        {
            if (j == null)
                return;
            Unlink(j);
            if (j.treeNode != null)
                j.treeNode.Remove();

            j.ClearLinks();
        }

        public void Unlink(JobType j)
        {
            if (j == null)
                return;
            lock (this)
            {
                // The head case is handed to Dequeue, which also fixes head and tail and
                // decrements size.
                if (j == head)
                {
                    Dequeue();
                    return;
                }

                if (j.previous != null)
                    j.previous.next = j.next;

                if (j.next != null)
                    j.next.previous = j.previous;
                else
                    tail = j.previous;

                j.previous = null;
                j.next = null;
                j.queue = null;
                size--;
            }
        }

        public void ReplaceItem(JobType j, JobType j1)
        {
            if (j == null)
                return;
            if (j1 == null)
                return;
            lock (this)
            {
                // j1 takes over j's neighbours but is not unlinked from any queue it was already
                // in, and j's links are cleared at the end. The final branch assumes j is in this
                // queue with both neighbours set.
                j1.previous = j.previous;
                j1.next = j.next;
                j1.queue = this;

                if (head == j)
                {
                    head = j1;
                    if (j1.next != null)
                        j1.next.previous = j1;
                    else
                        tail = j1;
                }
                else if (tail == j)
                {
                    tail = j1;
                    if (j1.previous != null)
                        j1.previous.next = j1;
                    else
                        head = j1;
                }
                else
                {
                    j1.next.previous = j1;
                    j1.previous.next = j1;
                }

                // Points the tree node's Tag at the item that now fills the slot.
                if (j1.treeNode != null)
                    j1.treeNode.Tag = j1;

                j.ClearLinks();
            }
        }

        internal void Enumerate(bool to_Done)
        {
            lock (this)
            {
                uint i;
                Reset();
                // Numbers items from head to tail, so the SortOrder values run 0, 1, 2 in queue
                // order.
                for (i = 0; MoveNext(); i++)
                {
                    Current.SortOrder = i;
                }
            }
        }

        internal JobType GetAt(uint n)
        {
            lock (this)
            {
                JobType j = head;

                // Walks n links from head. For example, n = 0 returns head, n equal to the count
                // returns null, and a larger n dereferences null and throws.
                for (; n-- > 0; j = j.next) ;

                return j;
            }
        }
    }
}
