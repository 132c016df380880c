namespace WK
{
    using System.Collections;

    public static class CollectionHelper
    {
        /// <summary>A thread-safe wrapper over the list; reads and writes reach the list itself.</summary>
        public static ArrayList GetSynchronizedList(ArrayList list)
        {
            return list.IsSynchronized ? list : ArrayList.Synchronized(list);
        }
    }
}
