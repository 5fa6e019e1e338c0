using System.Collections.Generic;

namespace JalsaTia.Scripts
{
    /// <summary>A Dictionary whose entries can be taken as a list, to walk while it changes.</summary>
    public class XDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public XDictionary()
        {
        }

        public XDictionary(int capacity) : base(capacity)
        {
        }

        /// <summary>A snapshot of the entries.</summary>
        public List<KeyValuePair<TKey, TValue>> GetList()
        {
            return new List<KeyValuePair<TKey, TValue>>(this);
        }
    }

    public class XList<T> : List<T>
    {
        public XList()
        {
        }

        public XList(int capacity) : base(capacity)
        {
        }
    }

    /// <summary>A pool that hands out new objects once it is empty; Get and Put may be called from any thread.</summary>
    public class SQThreadSafePool<T> where T : class, new()
    {
        private readonly Stack<T> mItems = new Stack<T>();
        private readonly int mMaxCount;

        public SQThreadSafePool(int initialCount, int maxCount)
        {
            mMaxCount = maxCount;
            for (int i = 0; i < initialCount; i++)
            {
                mItems.Push(new T());
            }
        }

        public T Get()
        {
            lock (mItems)
            {
                return mItems.Count > 0 ? mItems.Pop() : new T();
            }
        }

        /// <summary>Keeps the object for a later Get while the pool holds fewer than its maximum.</summary>
        public void Put(T item)
        {
            lock (mItems)
            {
                if (item != null && mItems.Count < mMaxCount && !mItems.Contains(item))
                {
                    mItems.Push(item);
                }
            }
        }
    }
}

namespace JalsaTia.Scripts
{
    /// <summary>Hands out objects of T; AutoCleanup returns the pool itself, for a field initialiser.</summary>
    public class XPool<T> where T : class, IXPoolable, new()
    {
        public XPool<T> AutoCleanup()
        {
            return this;
        }

        public T Get(bool inPool)
        {
            return new T { InPool = inPool ? 1 : 0 };
        }
    }
}
