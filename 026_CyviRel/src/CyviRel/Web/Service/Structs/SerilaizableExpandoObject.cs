/*
 * Wraps an ExpandoObject so values can be set and read as dynamic members or through IDictionary,
 * and written out as XML. The object constructor copies every public instance property of the
 * given object into the dictionary by name. WriteXml emits one element per entry, named by the key
 * and holding the value's ToString text, and skips null values; reading XML is not supported.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CyviRel.Web.Service.Structs
{
    public class SerilaizableExpandoObject : DynamicObject, IXmlSerializable, IDictionary<string, object>
    {
        /// <summary>
        /// The single store behind dynamic member access, the dictionary interface and XML output;
        /// ExpandoObject supplies the IDictionary&lt;string, object&gt; implementation.
        /// </summary>
        private readonly IDictionary<string, object> expandoObject;

        public SerilaizableExpandoObject()
        {
            expandoObject = new ExpandoObject();
        }

        /// <summary>
        /// obj must not be null. Each property getter runs once here, so the dictionary holds the
        /// values as they were at construction.
        /// </summary>
        public SerilaizableExpandoObject(object obj)
        {
            var bindingFlags = BindingFlags.Public | BindingFlags.Instance;
            var obProperties = obj.GetType().GetProperties(bindingFlags);

            expandoObject = new ExpandoObject();

            foreach (var obProperty in obProperties)
                expandoObject.Add(obProperty.Name, obProperty.GetValue(obj));
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            // Unknown names fall through to DynamicObject's default, which returns false, so the
            // dynamic access fails at run time.
            if (expandoObject.TryGetValue(binder.Name, out result))
                return true;

            return base.TryGetMember(binder, out result);
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            // Setting adds or overwrites the entry, so any name is accepted.
            expandoObject[binder.Name] = value;
            return true;
        }

        public XmlSchema GetSchema()
        {
            // No schema is provided; returning null is what IXmlSerializable expects.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var key in expandoObject.Keys)
            {
                var value = expandoObject[key];

                if (value == null) continue;

                // Keys are used as element names unchanged, so they must be valid XML names; an
                // entry Name = 5 writes <Name>5</Name>.
                writer.WriteStartElement(key);
                writer.WriteString(value.ToString());
                writer.WriteEndElement();
            }
        }

        #region Implementation of IDictionary<string,object>

        /// <summary>
        /// Remaining members forward to the wrapped dictionary unchanged.
        /// </summary>
        public ICollection<string> Keys => expandoObject.Keys;

        public void Add(string key, object value)
        {
            expandoObject.Add(key, value);
        }

        public bool ContainsKey(string key)
        {
            return expandoObject.ContainsKey(key);
        }

        public bool Remove(string key)
        {
            return expandoObject.Remove(key);
        }

        public bool TryGetValue(string key, out object value)
        {
            return expandoObject.TryGetValue(key, out value);
        }

        public ICollection<object> Values => expandoObject.Values;

        public object this[string key]
        {
            get => expandoObject[key];
            set => expandoObject[key] = value;
        }

        #endregion

        #region Implementation of ICollection<KeyValuePair<string,object>>

        public void Add(KeyValuePair<string, object> item)
        {
            expandoObject.Add(item);
        }

        public void Clear()
        {
            expandoObject.Clear();
        }

        public bool Contains(KeyValuePair<string, object> item)
        {
            return expandoObject.Contains(item);
        }

        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            expandoObject.CopyTo(array, arrayIndex);
        }

        public int Count => expandoObject.Count;

        public bool IsReadOnly => expandoObject.IsReadOnly;

        public bool Remove(KeyValuePair<string, object> item)
        {
            return expandoObject.Remove(item);
        }

        #endregion

        #region Implementation of IEnumerable<KeyValuePair<string,object>>

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return expandoObject.GetEnumerator();
        }

        #endregion

        #region Implementation of IEnumerable

        /// <summary>
        /// The non-generic enumerator reuses the generic one.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
