/*
 * Reads and writes a small XML record holding a text, a version, a status and a last action, using
 * XmlSerializer over NewDataSetGlobalInformation. Constructors that take a path load the existing
 * file through SetFile, which throws if the file is absent. The five-argument constructor then
 * replaces the loaded record with the given values but does not save it. Serialize writes Data to
 * PathToFile, so a path must first be set by SetFile or CreateNew.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ActionFileProcessor
{
    public class ActionFile
    {
        private string PathToFile;

        public NewDataSetGlobalInformation Data;

        public IEnumerable<XElement> GlobalInformation { get; set; }

        public XDocument XDoc { get; set; }

        public ActionFile(string pathToFile, string text, string version, ActionFile.LastAction lae, ActionFile.Status se)
        {
            SetFile(pathToFile);
            // Enum values are stored by name, so Status.Installed is saved as "Installed".
            Data = new NewDataSetGlobalInformation
            {
                Text = text,
                CurrentVersion = version,
                Status = se.ToString(),
                LastAction = lae.ToString()
            };
        }

        public ActionFile(string pathToFile)
        {
            SetFile(pathToFile);
        }

        public ActionFile()
        {
        }

        public void CreateNew(string folder, string name)
        {
            // A name shorter than five characters cannot already end in ".xml", so the extension
            // is added; "ab" becomes "ab.xml".
            if (name.Length < 5)
            {
                PathToFile = Path.Combine(folder, name + ".xml");
            }
            else if (!name.Substring(name.Length - 4).Contains(".xml"))
            {
                // Only the last four characters are checked: "report" becomes "report.xml", while
                // "a.xml" is used unchanged.
                PathToFile = Path.Combine(folder, name + ".xml");
            }
            else
            {
                PathToFile = Path.Combine(folder, name);
            }
            Data = new NewDataSetGlobalInformation
            {
                Text = "-",
                CurrentVersion = "-",
                Status = "None",
                LastAction = "None"
            };
            // The default record is written to disk right away, creating the file.
            Serialize();
        }

        public void SaveFile()
        {
            Serialize();
        }

        public void Serialize()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(NewDataSetGlobalInformation));
            // StreamWriter creates the file or overwrites its contents.
            using (StreamWriter writer = new StreamWriter(PathToFile))
            {
                serializer.Serialize(writer, Data);
                writer.Close();
            }
        }

        public void SetFile(string pathToFile)
        {
            if (File.Exists(pathToFile))
            {
                PathToFile = pathToFile;
                XmlSerializer serializer = new XmlSerializer(typeof(NewDataSetGlobalInformation));
                using (FileStream stream = new FileStream(PathToFile, FileMode.Open))
                {
                    Data = (NewDataSetGlobalInformation)serializer.Deserialize(stream);
                }
            }
            else
            {
                // The file is not read and PathToFile is left as it was.
                throw new FileNotFoundException();
            }
        }

        public enum LastAction
        {
            None = 0,
            InstallationClient = 1,
            InstallationFull = 2,
            UpdateClient = 3,
            UpdateFull = 4,
            DowngradeClient = 5,
            DowngrafeFull = 6
        }

        public enum Status
        {
            None = 0,
            Installed = 1,
            Error = 2,
            Cancelled = 3
        }
    }
}
