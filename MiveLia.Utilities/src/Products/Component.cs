using System.Collections.Generic;
using MiveLia.ElementExtentions.StorageClasses;

namespace Ac.Products
{
    /// <summary>
    /// A product component, described by its key/value parameters (for example "AppGuid").
    /// </summary>
    public class Component
    {
        public List<KeyValue> Parameters { get; set; } = new List<KeyValue>();
    }
}

namespace MiveLia.ElementExtentions.StorageClasses
{
    /// <summary>
    /// One stored key/value record.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public KeyValue()
        {
        }

        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
