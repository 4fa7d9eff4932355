/*
 * Typed list of Language objects built on CollectionBase; each method forwards straight to
 * InnerList, which skips the CollectionBase OnInsert, OnRemove and OnSet hooks.
 */
using System;
using System.Collections;

namespace Lorrimex.Main
{
	public class LanguageCollection : CollectionBase
	{
        public int IndexOf(Language item)
        {
            // Matches by Equals, which Language leaves as reference equality; returns -1 when
            // absent.
            return InnerList.IndexOf(item);
        }

        public void Insert(int index, Language item)
        {
            InnerList.Insert(index, item);
        }

        public void Remove(Language item)
        {
            InnerList.Remove(item);
        }

        public void RemoveAt(int index)
        {
			InnerList.RemoveAt(index);
        }

        public void Add(Language item)
        {
            InnerList.Add(item);
        }

        public Language this[int index]
        {
            get
            {
                return (Language)(InnerList[index]);
            }
            set
            {
                InnerList[index] = value;
            }
        }
	}
}
