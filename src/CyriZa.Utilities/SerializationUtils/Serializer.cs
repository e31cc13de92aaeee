using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CyriZa.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            var serializer = new XmlSerializer(oSerializationObject.GetType());
            using (var writer = new StreamWriter(sFileName))
                serializer.Serialize(writer, oSerializationObject);
        }

        /// <summary>
        /// Reads an object of the given type from the file. With catchExceptions a failure gives null instead of
        /// throwing; with useCanDeserializeToCheck a file whose root the type does not match gives null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(oSerializationClass);
                using (var reader = XmlReader.Create(sFileName))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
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
