/*
 * Abstract base for a table row object that finds, inserts, updates and deletes itself by primary
 * key, using a Database passed to each call, so an instance holds no connection of its own. The
 * four properties only store values, and nothing in this class reads them.
 */
using System.Data.Common;
namespace LorsaLin {
    public abstract class CompanyTable {
        private string _TableName;
        private string _PrimaryKeyWhere;
        private bool _FindPrimaryKey;
        private bool _SetRecord;
        public string TableName {
            get {
                return _TableName;
            }
            set {
                _TableName = value;
            }
        }
        public string PrimaryKeyWhere {
            get {
                return _PrimaryKeyWhere;
            }
            set {
                _PrimaryKeyWhere = value;
            }
        }
        public bool FindPrimaryKey {
            get {
                return _FindPrimaryKey;
            }
            set {
                _FindPrimaryKey = value;
            }
        }
        public bool SetRecord {
            get {
                return _SetRecord;
            }
            set {
                _SetRecord = value;
            }
        }
        /// <summary>
        /// The caller receives the open DbDataReader and must read and dispose it. What the int
        /// results of the other methods mean is left to each subclass.
        /// </summary>
        public abstract DbDataReader FindByPrimaryKey(Database PDATABASE);
        public abstract int DeleteByPrimaryKey(Database PDATABASE);
        public abstract int InsertTable(Database PDATABASE);
        public abstract int UpdateTable(Database PDATABASE);
        public abstract object[] GetPrimaryKey();
    }
}
