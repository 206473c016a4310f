/*
 * Holds licence flags and an optional time window, stored as a binary-serialized file. LoadLicence
 * reads the file back through LicenceBinder, so a stream naming any type other than Licence is
 * rejected.
 */
namespace Dralenix {
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;
    [Serializable()]
    public class Licence {
        public Licence() { }
        public bool Keygen = false;
        public bool Cam = false;
        public bool Cognex = false;
        /// <summary>
        /// A fresh instance enables only MTasc; every other feature defaults to off.
        /// </summary>
        public bool MTasc = true;

        public bool TimeLock = false;
        public DateTime StartDate;
        public DateTime EndDate;
        public static Licence LoadLicence(string path) {
          
            BinaryFormatter formatter = new BinaryFormatter();                                // the Binary Formatter
            formatter.Binder = new LicenceBinder();
            StreamReader reader = new StreamReader(path);                            // open the file
            // A missing file throws from the StreamReader constructor, and an unexpected type
            // throws from the binder. Neither is caught here.
            Licence licence = (Licence)formatter.Deserialize(reader.BaseStream);             // deserialize the object
            reader.Close();                                                // close the file
            return licence;  
        }

        public static void SaveLicence(string path, Licence l) {

            BinaryFormatter formatter = new BinaryFormatter();                                // the Binary Formatter
            StreamWriter writer = new StreamWriter(path);                             // create a file
            // Writes Licence under its full type name, which is the name LoadLicence's binder
            // accepts.
            formatter.Serialize(writer.BaseStream, l);                             // serialize it
            writer.Flush();
            writer.Close();       
        }

        private sealed class LicenceBinder : SerializationBinder {
            public override Type BindToType(string assemblyName, string typeName) {
                // Only the type name is compared and assemblyName is ignored, so files still load
                // if the assembly name changes.
                if (typeName == typeof(Licence).FullName)
                    return typeof(Licence);
                throw new SerializationException("Unexpected type in licence file: " + typeName);
            }
        }
    }
}
