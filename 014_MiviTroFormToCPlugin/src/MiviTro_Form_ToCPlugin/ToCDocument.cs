using System;
using System.IO;
using System.Xml.Serialization;

namespace PelsaLin
{
    /// <summary>
    /// A .ToC file: the rows and the settings of a Table of Contents (XML)
    /// </summary>
    [Serializable]
    public class ToCDocument
    {
        #region Properties

        public ToCItemCollection TheCollection { get; set; }

        public ToCSettings TheSettings { get; set; }

        #endregion

        #region Methods

        public void SaveToFile(string fileName)
        {
            XmlSerializer xs = new XmlSerializer(typeof(ToCDocument));
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                xs.Serialize(sw, this);
            }
        }

        /// <summary>
        /// The rows of the file with its settings; null when the file cannot be read
        /// </summary>
        public static ToCItemCollection LoadFromFile(string fileName)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(ToCDocument));
                ToCDocument doc;
                using (StreamReader sr = new StreamReader(fileName))
                {
                    doc = (ToCDocument)xs.Deserialize(sr);
                }
                ToCItemCollection coll = doc.TheCollection ?? new ToCItemCollection();
                if (doc.TheSettings != null) coll.Settings = doc.TheSettings;
                coll.Settings.Parent = coll;
                coll.Modified = false;
                return coll;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("Cannot open {0}:\n{1}", fileName, ex.Message));
                return null;
            }
        }

        #endregion
    }
}
