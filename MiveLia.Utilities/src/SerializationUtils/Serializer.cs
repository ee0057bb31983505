using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace MiveLia.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// Writes the object as XML to the path, replacing any file there.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string fullPath)
        {
            var serializer = new XmlSerializer(oSerializationObject.GetType());
            using (var writer = new StreamWriter(fullPath, false))
            {
                serializer.Serialize(writer, oSerializationObject);
            }
        }

        /// <summary>
        /// Reads an object of the given type from the XML file. With useCanDeserializeToCheck, a
        /// document that the serializer cannot read gives null. With catchExceptions, a failure
        /// gives null instead of throwing.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string fullPath, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(oSerializationClass);
                using (var reader = XmlReader.Create(fullPath))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch when (catchExceptions)
            {
                return null;
            }
        }
    }
}
