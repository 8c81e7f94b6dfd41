// Stand-in for the java.util collections of IKVM's Java class library (not served by any registry
// here): List, AbstractList and ArrayList with only the members this project calls.
using System.Collections;
using System.Collections.Generic;

namespace java.util
{
    public interface List : IEnumerable
    {
        bool add(object item);
        object get(int index);
        int size();
        object[] toArray();
    }

    public abstract class AbstractList : List
    {
        public abstract bool add(object item);
        public abstract object get(int index);
        public abstract int size();

        public object[] toArray()
        {
            object[] items = new object[size()];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = get(i);
            }
            return items;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < size(); i++)
            {
                yield return get(i);
            }
        }
    }

    public class ArrayList : AbstractList
    {
        private readonly List<object> items = new List<object>();

        public ArrayList()
        {
        }

        public ArrayList(List collection)
        {
            foreach (object item in collection)
            {
                items.Add(item);
            }
        }

        public override bool add(object item)
        {
            items.Add(item);
            return true;
        }

        /// <summary>
        /// An index outside 0 to size()-1 throws .NET's ArgumentOutOfRangeException here, whereas
        /// java.util.ArrayList throws IndexOutOfBoundsException.
        /// </summary>
        public override object get(int index)
        {
            return items[index];
        }

        public override int size()
        {
            return items.Count;
        }
    }
}
