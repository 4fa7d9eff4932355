/*
 * Keeps a list of CompanyTable rows with a per-item change state, so edits can later be written
 * back to a database. SetDataFromReader fills the list from a data reader and takes a snapshot of
 * it. Add, Insert, the indexer and Remove then record each item as Added, Updated or Deleted in a
 * dictionary keyed by the item. AcceptChanges writes those states through the items' own delete,
 * insert and update calls and makes the current list the new snapshot, while RejectChanges goes
 * back to the snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LorsaLin
{



    /// <summary>
    /// Represents a weakly typed collection of Companies by next either IList or IDictionary interface members of a collection classes.
    /// </summary>
    public class CompanyCollection<T> : System.Collections.CollectionBase,
        System.Collections.Generic.IList<CompanyTable>
    {

        #region ObjectStates enum  

        public enum ObjectStates
        {
            Added = 0,
            Deleted = 2,
            Updated = 4,
            Orginal = 8
        }
        #endregion

        #region Private Member Variables  
        private ArrayList mOrginalArrayList = new ArrayList();
        private Dictionary<CompanyTable, ObjectStates> InnerDictionary = new Dictionary<CompanyTable, ObjectStates>();
       
        #endregion

        #region Constructors  
        public CompanyCollection()
        {
        }

        /// <summary>
        /// Each row yields a new instance of T cast to CompanyTable, so T needs a parameterless
        /// constructor and must be a CompanyTable; each public property of T is set from the reader
        /// column of the same name.
        /// </summary>
        public void SetDataFromReader(System.Data.IDataReader dr)
        {

            Type type = typeof(T);

            while (dr.Read())
            {

                CompanyTable pta = (CompanyTable)Activator.CreateInstance(type);

                System.Reflection.PropertyInfo[] rps = type.GetProperties();
                foreach (System.Reflection.PropertyInfo rp in rps)
                {
                    try
                    {
                        // A column missing from the reader, or a value the property can't accept,
                        // throws and is skipped, so that property keeps whatever the constructor
                        // gave it.
                        if (dr[rp.Name] != null)
                        {
                            rp.SetValue(pta, dr[rp.Name], null);
                        }
                    }
                    catch
                    { }
                }
                pta.SetRecord = true;
                InnerList.Add(pta);
                InnerDictionary.Add(pta, ObjectStates.Orginal);
            }

            // The clone copies references only, so RejectChanges restores which items are listed
            // and their order, not their property values.
            mOrginalArrayList = (ArrayList)InnerList.Clone();
        }



        /// <summary>
        /// States are matched by equality, so each call returns one state's items; Deleted items
        /// are returned even though they are no longer in InnerList.
        /// </summary>
        public ArrayList GetChanges(ObjectStates objState)
        {
            ArrayList alObjState = new ArrayList();
            foreach (KeyValuePair<CompanyTable, ObjectStates> kvp in InnerDictionary)
            {

                if (kvp.Value == objState)
                {
                    alObjState.Add(kvp.Key);
                }
            }


            return alObjState;
        }

        public void AcceptChanges(Database PDATABASE)
        {

            // Deletes are read from the dictionary because removed items are kept only there.
            foreach (object kvp in this.GetChanges(ObjectStates.Deleted))
            {

                if (InnerDictionary[(CompanyTable)kvp] ==
                        ObjectStates.Deleted)
                {
                    ((CompanyTable)kvp).DeleteByPrimaryKey(PDATABASE);
                }
            }

            foreach (object m in InnerList)
            {

                if (InnerDictionary[(CompanyTable)m] ==
                    ObjectStates.Added)
                {
                    ((CompanyTable)m).InsertTable(PDATABASE);
                }

                if (InnerDictionary[(CompanyTable)m] ==
                    ObjectStates.Updated)
                {
                    ((CompanyTable)m).UpdateTable(PDATABASE);
                }
            }

            // Rebuilding from InnerList drops the Deleted entries and marks every listed item
            // Orginal again.
            mOrginalArrayList.Clear();
            InnerDictionary.Clear();
            foreach (object m in InnerList)
            {
                mOrginalArrayList.Add(m);
                InnerDictionary.Add((CompanyTable)m, ObjectStates.Orginal);
            }


        }

        /// <summary>
        /// Added items vanish, removed ones come back, and every tracked state resets to Orginal.
        /// </summary>
        public void RejectChanges()
        {
            InnerList.Clear();
            InnerDictionary.Clear();
            foreach (object m in mOrginalArrayList)
            {
                InnerList.Add(m);
                InnerDictionary.Add((CompanyTable)m, ObjectStates.Orginal);
            }
        }
        #endregion



        #region Private Methods  
        /// <summary>
        /// A new item is tracked as Added. An item removed earlier and still kept as Deleted comes
        /// back as Updated, since its row still exists.
        /// </summary>
        private void Track(CompanyTable item)
        {
            ObjectStates _ObjectStates;
            if (InnerDictionary.TryGetValue(item, out _ObjectStates) && _ObjectStates == ObjectStates.Deleted)
                InnerDictionary[item] = ObjectStates.Updated;
            else
                InnerDictionary.Add(item, ObjectStates.Added);
        }

        #endregion

        #region Public Methods  
        public int IndexOf(CompanyTable item)
        {
            return InnerList.IndexOf(item);
        }
        /// <summary>
        /// Tracked by Track. Dictionary.Add throws if the item is already listed.
        /// </summary>
        public void Insert(int index, CompanyTable item)
        {
            InnerList.Insert(index, item);
            Track(item);
        }

     
        public CompanyTable this[int index]
        {
            get { return (CompanyTable)InnerList[index]; }
            set
            {

                // A replacement for an item still Added stays Added, since it has no row yet; any
                // other becomes Updated. Example: replacing a loaded Orginal item at index 0
                // tracks the new object as Updated. Dictionary.Add throws if the new object is
                // already tracked.
                CompanyTable _CompanyTable = (CompanyTable)InnerList[index];
                ObjectStates _ObjectStates;
                if (InnerDictionary[_CompanyTable] == ObjectStates.Added)
                {
                    _ObjectStates = ObjectStates.Added;
                }
                else
                {
                    _ObjectStates = ObjectStates.Updated;
                }
                InnerDictionary.Remove(_CompanyTable);
                InnerDictionary.Add(value, _ObjectStates);
                InnerList[index] = value;
            }
        }


        /// <summary>
        /// An item whose primary key matches one already listed is ignored without error. The
        /// others are tracked by Track.
        /// </summary>
        public void Add(CompanyTable item)
        {          
            // Duplicates are found here by primary key, whereas Contains and IndexOf use the
            // list's own equality.
            foreach (CompanyTable o in InnerList)
            {
                if (LorsaLin.Genel.Fonksionlar.ObjectArrayEquals(
                        o.GetPrimaryKey(),
                        item.GetPrimaryKey()))
                {
                    return;
                }
            }
            InnerList.Add(item);
            Track(item);
        }

        public bool Contains(CompanyTable item)
        {
            return InnerList.Contains(item);
        }

        public void CopyTo(CompanyTable[] array, int arrayIndex)
        {
            InnerList.CopyTo(array, arrayIndex);
        }

        public bool IsReadOnly
        {
            get { return InnerList.IsReadOnly; }
        }

        public bool Remove(CompanyTable item)
        {

            if (InnerList.Contains(item))
            {
                ObjectStates _ObjectStates = InnerDictionary[item];  
                // An Added item never reached the database, so it is forgotten; an Orginal or
                // Updated item is kept as Deleted for AcceptChanges.
                if (_ObjectStates == ObjectStates.Added)
                {
                    InnerDictionary.Remove(item);
                }
                else if (_ObjectStates == ObjectStates.Orginal)
                {
                    InnerDictionary[item] = ObjectStates.Deleted;
                }
                else if (_ObjectStates == ObjectStates.Updated)
                {
                    InnerDictionary[item] = ObjectStates.Deleted;
                }


                 InnerList.Remove(item);
                 return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Goes through Remove, so the item's state is tracked the same way.
        /// </summary>
        public bool RemoveAt(int i)
        { 
            CompanyTable _CompanyTable = (CompanyTable)InnerList[i];
            return this.Remove(_CompanyTable);
        }
        
        #endregion

        #region IEnumerable<CompanyTable> Members

        /// <summary>
        /// Hides the base enumerator with a typed one that yields items in list order.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<CompanyTable> GetEnumerator()
        {
            foreach (CompanyTable item in InnerList)
                yield return item;
        }

        #endregion
    }
}
