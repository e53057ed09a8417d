// Stand-in for the CAD host's DatabaseServices: objects, their xdata and transactions, in memory.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public struct ObjectId
    {
        private readonly long _value;

        public ObjectId(long value)
        {
            _value = value;
        }

        public static ObjectId Null
        {
            get { return new ObjectId(0); }
        }

        public bool IsValid
        {
            get { return 0 != _value; }
        }

        public override string ToString()
        {
            return _value.ToString();
        }
    }

    public class ObjectIdCollection : List<ObjectId>
    {
        public ObjectIdCollection()
        {
        }

        public ObjectIdCollection(ObjectId[] ids) : base(ids)
        {
        }
    }

    public enum OpenMode { ForRead, ForWrite }

    public enum DxfCode { XDataAsciiString = 1000, ExtendedDataRegAppName = 1001, XDataInteger16 = 1070 }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = typeCode;
            Value = value;
        }

        public int TypeCode { get; private set; }

        public object Value { get; private set; }
    }

    public class ResultBuffer : IEnumerable, IDisposable
    {
        private readonly List<TypedValue> _items;

        public ResultBuffer(params TypedValue[] values)
        {
            _items = new List<TypedValue>(values);
        }

        public TypedValue[] AsArray()
        {
            return _items.ToArray();
        }

        public ResultBufferEnumerator GetEnumerator()
        {
            return new ResultBufferEnumerator(AsArray());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            _items.Clear();
        }
    }

    public class ResultBufferEnumerator : IEnumerator
    {
        private readonly TypedValue[] _items;
        private int _index = -1;

        internal ResultBufferEnumerator(TypedValue[] items)
        {
            _items = items;
        }

        public TypedValue Current
        {
            get { return _items[_index]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            return ++_index < _items.Length;
        }

        public void Reset()
        {
            _index = -1;
        }
    }

    public class DBObject
    {
        /// <summary>
        /// The items of each registered application, its 1001 item first.
        /// </summary>
        private readonly Dictionary<string, List<TypedValue>> _xdata = new Dictionary<string, List<TypedValue>>();

        /// <summary>
        /// Setting replaces the items of each application named by a 1001 item in the buffer and
        /// keeps those of the others. Values are stored as their group code types them: a 16-bit
        /// integer code takes only a whole number, and refuses a boolean.
        /// </summary>
        public ResultBuffer XData
        {
            get
            {
                List<TypedValue> all = new List<TypedValue>();
                foreach (List<TypedValue> items in _xdata.Values)
                {
                    all.AddRange(items);
                }
                return 0 == all.Count ? null : new ResultBuffer(all.ToArray());
            }
            set
            {
                // Typed first, so a refused value leaves the object's xdata as it was.
                TypedValue[] typed = Array.ConvertAll(value.AsArray(), tv => (int)DxfCode.XDataInteger16 == tv.TypeCode ? new TypedValue(tv.TypeCode, short.Parse(tv.Value.ToString())) : tv);
                List<TypedValue> items = null;
                foreach (TypedValue tv in typed)
                {
                    if ((int)DxfCode.ExtendedDataRegAppName == tv.TypeCode)
                    {
                        items = new List<TypedValue>();
                        _xdata[(string)tv.Value] = items;
                    }
                    items.Add(tv);
                }
            }
        }

        public ResultBuffer GetXDataForApplication(string applicationName)
        {
            List<TypedValue> items;
            if (false == _xdata.TryGetValue(applicationName, out items))
            {
                return null;
            }
            return new ResultBuffer(items.ToArray());
        }

        /// <summary>
        /// Set while a transaction holds the object open for write.
        /// </summary>
        internal bool IsWriteEnabled;

        /// <summary>
        /// As in the host, an object already open for write can't be upgraded.
        /// </summary>
        public void UpgradeOpen()
        {
            if (IsWriteEnabled)
            {
                throw new InvalidOperationException("eWasOpenedForWrite");
            }
        }
    }

    public class RegAppTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public class RegAppTable : DBObject
    {
        private readonly List<string> _names = new List<string>();

        public bool Has(string name)
        {
            return _names.Contains(name);
        }

        public void Add(RegAppTableRecord record)
        {
            _names.Add(record.Name);
        }
    }

    public class Database
    {
        private readonly Dictionary<ObjectId, DBObject> _objects = new Dictionary<ObjectId, DBObject>();

        public Database()
        {
            RegAppTableId = Add(new RegAppTable());
        }

        public ObjectId RegAppTableId { get; private set; }

        /// <summary>
        /// Adds an object to the drawing and gives its new id.
        /// </summary>
        public ObjectId Add(DBObject obj)
        {
            ObjectId id = new ObjectId(_objects.Count + 1);
            _objects.Add(id, obj);
            return id;
        }

        internal bool Has(ObjectId id)
        {
            return _objects.ContainsKey(id);
        }

        internal DBObject GetObject(ObjectId id)
        {
            return _objects[id];
        }
    }

    public class TransactionManager
    {
        private readonly Database _db;

        internal TransactionManager(Database db)
        {
            _db = db;
        }

        public Transaction StartTransaction()
        {
            return new Transaction(_db);
        }
    }

    /// <summary>
    /// Hands out the database's own objects, so changes stand at once; Commit has nothing left to do.
    /// Dispose closes what the transaction opened for write.
    /// </summary>
    public class Transaction : IDisposable
    {
        private readonly Database _db;
        private readonly List<DBObject> _openedForWrite = new List<DBObject>();

        internal Transaction(Database db)
        {
            _db = db;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            DBObject obj = _db.GetObject(id);
            if (OpenMode.ForWrite == mode && false == obj.IsWriteEnabled)
            {
                obj.IsWriteEnabled = true;
                _openedForWrite.Add(obj);
            }
            return obj;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            return GetObject(id, mode);
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        public void Commit()
        {
        }

        public void Dispose()
        {
            foreach (DBObject obj in _openedForWrite)
            {
                obj.IsWriteEnabled = false;
            }
        }
    }
}
