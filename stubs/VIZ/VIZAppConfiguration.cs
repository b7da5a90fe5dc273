// Stands in for VIZ.Utils.VIZAppConfiguration (VIZ utility library): a settings object whose public
// properties are saved to and read from an XML file, one element per property name.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace VIZ.Utils
{
    [Serializable]
    public class VIZAppConfiguration
    {
        private const string RootName = "Settings";

        /// <param name="useDefaults">the subclass sets its defaults; they stay until a file is read.</param>
        public VIZAppConfiguration(bool useDefaults)
        {
        }

        /// <summary>The file last read or written (or set by the owner).</summary>
        [Browsable(false)]
        public string FileNameAndPath { get; set; }

        /// <summary>Reads every key found in the file into the property of that name. A missing file leaves the values as they are.</summary>
        public void ReadKeysFromConfig(string path)
        {
            FileNameAndPath = path;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return;
            XDocument doc = XDocument.Load(path);
            if (doc.Root == null)
                return;
            foreach (XElement element in doc.Root.Elements())
            {
                PropertyInfo property = GetType().GetProperty(element.Name.LocalName, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || !IsKey(property))
                    continue;
                TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
                property.SetValue(this, converter.ConvertFromInvariantString(element.Value), null);
            }
        }

        /// <summary>Writes every public read/write property of a plain type as a key named after the property.</summary>
        public void WriteKeysToConfig(string path)
        {
            FileNameAndPath = path;
            XElement root = new XElement(RootName);
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!IsKey(property))
                    continue;
                object value = property.GetValue(this, null);
                if (value == null)
                    continue;
                root.Add(new XElement(property.Name, TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(value)));
            }
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            new XDocument(root).Save(path);
        }

        private static bool IsKey(PropertyInfo property)
        {
            if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
                return false;
            if (property.DeclaringType == typeof(VIZAppConfiguration))
                return false;
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(Guid) || type == typeof(TimeSpan);
        }
    }
}
