using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace VelreTia.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// Writes the object as XML, replacing the file.
        /// </summary>
        public static void SerializeXml(object serializationObject, string fileName)
        {
            var serializer = new XmlSerializer(serializationObject.GetType());
            using var stream = new FileStream(fileName, FileMode.Create);
            serializer.Serialize(stream, serializationObject);
        }

        /// <summary>
        /// Reads an object of the given type from an XML file. With useCanDeserializeToCheck, a file
        /// whose root does not fit the type gives null. With catchExceptions, a failure gives null
        /// instead of throwing.
        /// </summary>
        public static object DeserializeXml(Type serializationClass, string fileName, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(serializationClass);
                using var reader = XmlReader.Create(fileName);
                if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    return null;
                return serializer.Deserialize(reader);
            }
            catch when (catchExceptions)
            {
                return null;
            }
        }
    }
}
