// Stands in for the AldaVio application: the project locator file (<ProjectName>.wc6plf in the project folder).
using System;
using System.IO;
using System.Xml.Serialization;

namespace AldaVio.ProjectFileFunctions
{
    /// <summary>
    /// Where a project and its database are. Saved as XML under ProjectPath\FileName.
    /// </summary>
    [Serializable]
    public class ProjectLocatorFile
    {
        public const string Extension = ".wc6plf";

        public string ProjectName { get; set; }
        public string ProjectPath { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        public Guid GUID { get; set; }
        public bool UseFileBasedDatabase { get; set; }
        public string ProviderMetaDataKey { get; set; }
        public string DatabasePath { get; set; }
        public string DatabaseFileName { get; set; }
        public string DatabaseHost { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseUser { get; set; }
        public string DatabasePassword { get; set; }
        public bool UseWindowsSecurity { get; set; }

        /// <summary>
        /// Full path of the project database file.
        /// </summary>
        [XmlIgnore]
        public string DatabaseFullPath
        {
            get { return Path.Combine(DatabasePath, DatabaseFileName); }
        }

        /// <summary>
        /// Writes plf to plf.ProjectPath\plf.FileName.
        /// </summary>
        public void Save(ProjectLocatorFile plf)
        {
            Directory.CreateDirectory(plf.ProjectPath);
            XmlSerializer xs = new XmlSerializer(typeof(ProjectLocatorFile));
            using (StreamWriter sw = new StreamWriter(Path.Combine(plf.ProjectPath, plf.FileName)))
                xs.Serialize(sw, plf);
        }

        /// <summary>
        /// Reads a locator file; ProjectPath becomes the folder it was read from.
        /// </summary>
        public static ProjectLocatorFile Load(string fileName)
        {
            XmlSerializer xs = new XmlSerializer(typeof(ProjectLocatorFile));
            ProjectLocatorFile plf;
            using (StreamReader sr = new StreamReader(fileName))
                plf = (ProjectLocatorFile)xs.Deserialize(sr);
            plf.ProjectPath = Path.GetDirectoryName(Path.GetFullPath(fileName));
            plf.FileName = Path.GetFileName(fileName);
            return plf;
        }
    }
}
