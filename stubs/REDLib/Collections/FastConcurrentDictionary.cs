// Stand-in for REDLib's thread-safe dictionary.
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace REDLib.Collections
{
    public class FastConcurrentDictionary<TKey, TValue> : ConcurrentDictionary<TKey, TValue>
    {
        public void Add(TKey Key, TValue Value)
        {
            ((IDictionary<TKey, TValue>)this).Add(Key, Value);
        }
    }
}
