// Stand-in for System.Management.ObjectQuery, ManagementObjectSearcher, ManagementObjectCollection,
// ManagementBaseObject, ManagementObject and ManagementException (not Microsoft's code): runs a WQL
// SELECT on a ManagementScope of this machine and returns its rows, read from /proc (see WqlSelect),
// whose properties are read by name with obj["Name"].
using System.Collections;
using System.Collections.Generic;
using WindowsHosts;

namespace System.Management
{
    /// <summary>
    /// This stub's exception carries only a message. The public ManagementException also exposes
    /// ErrorCode (NotFound for a missing property) and ErrorInformation, which this one lacks.
    /// </summary>
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ObjectQuery
    {
        public ObjectQuery()
        {
        }

        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private ManagementScope _Scope;
        private ObjectQuery _Query;

        public ManagementObjectSearcher()
            : this(new ManagementScope(), new ObjectQuery())
        {
        }

        public ManagementObjectSearcher(string queryString)
            : this(new ManagementScope(), new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(ObjectQuery query)
            : this(new ManagementScope(), query)
        {
        }

        public ManagementObjectSearcher(string scope, string queryString)
            : this(new ManagementScope(scope), new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            _Scope = scope ?? new ManagementScope();
            _Query = query ?? new ObjectQuery();
        }

        public ManagementScope Scope
        {
            get { return _Scope; }
            set { _Scope = value; }
        }

        public ObjectQuery Query
        {
            get { return _Query; }
            set { _Query = value; }
        }

        public ManagementObjectCollection Get()
        {
            if (!_Scope.IsConnected)
            {
                _Scope.Connect();
            }
            List<ManagementBaseObject> lst = new List<ManagementBaseObject>();
            foreach (Dictionary<string, object> row in WqlSelect.Run(_Query.QueryString))
            {
                lst.Add(new ManagementObject(row));
            }
            return new ManagementObjectCollection(lst);
        }

        public void Dispose()
        {
        }
    }

    // The rows of one query, read when Get() ran; may be enumerated any number of times.
    public class ManagementObjectCollection : ICollection, IEnumerable, IDisposable
    {
        private List<ManagementBaseObject> _Objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> pObjects)
        {
            _Objects = pObjects;
        }

        public int Count
        {
            get { return _Objects.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)_Objects).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return _Objects.GetEnumerator();
        }

        /// <summary>
        /// Dispose releases nothing in this stub, because the rows are plain dictionaries already
        /// read by Get(). The public collection releases the WMI objects it holds.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementBaseObject : IDisposable
    {
        private Dictionary<string, object> _Properties;

        internal ManagementBaseObject(Dictionary<string, object> pProperties)
        {
            _Properties = new Dictionary<string, object>(pProperties, StringComparer.OrdinalIgnoreCase);
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        public object GetPropertyValue(string propertyName)
        {
            object o;
            if (null == propertyName || !_Properties.TryGetValue(propertyName, out o))
            {
                throw new ManagementException("Not found");
            }
            return o;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> pProperties)
            : base(pProperties)
        {
        }
    }
}
