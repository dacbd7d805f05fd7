/*
 * Keeps application settings in one XML file beside the executable. GetPropertyValues deserializes
 * that file into a PropertyHolderList and looks up each requested setting by name, falling back to
 * the setting's default. SetPropertyValues turns the whole value collection into a
 * PropertyHolderList and overwrites the file. PropertyHolder and PropertyHolderList are the shapes
 * that get serialized, each holder being a name with its serialized value.
 */
using System.Configuration;
using System.Xml.Serialization;
using System.IO;

namespace s11Editor.Common.Properties
{
    public class LocalDirectorySettingsProvider : SettingsProvider
    {
        string _applicationName;
        string _name;
        string _filepath;

        public LocalDirectorySettingsProvider()
        {
            _applicationName = string.Empty;
            _name = "LocalDirectorySettingsProvider";
            // The file takes the executable's folder and base name; for example,
            // C:\Tools\Editor.exe gives C:\Tools\Editor.config.
            _filepath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\" + Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + ".config";
        }

        public override string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                _applicationName = value;
            }
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {

            SettingsPropertyValueCollection ret = new SettingsPropertyValueCollection();

            XmlSerializer xser = new XmlSerializer(typeof(PropertyHolderList));

            FileInfo fi = new FileInfo(_filepath);

            if (fi.Exists)
            {
                // The stream is closed even when a malformed file makes deserializing throw.
                PropertyHolderList phl;
                using (FileStream fs = new FileStream(_filepath, FileMode.Open))
                {
                    phl = (PropertyHolderList)xser.Deserialize(fs);
                }
                foreach (SettingsProperty sp in collection)
                {
                    SettingsPropertyValue spv = new SettingsPropertyValue(sp);
                    // A name missing from the file and a stored null both fall back to the
                    // property's default value.
                    object o = phl[sp.Name];
                    if (o == null)
                    {
                        o = sp.DefaultValue;
                    }
                    spv.SerializedValue = o;
                    // Marking the value not dirty means it counts as loaded rather than changed.
                    spv.IsDirty = false;

                    ret.Add(spv);
                }
            }
            else
            {
                // With no file, every property takes its default, so reading works before anything
                // has been saved.
                foreach (SettingsProperty sp in collection)
                {
                    SettingsPropertyValue spv = new SettingsPropertyValue(sp);
                    spv.SerializedValue = sp.DefaultValue;
                    spv.IsDirty = false;
                    ret.Add(spv);
                }
            }
            return ret;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            // Every value in the collection is written, not only changed ones, because
            // FileMode.Create replaces the whole file.
            PropertyHolderList phl = new PropertyHolderList(collection);
            XmlSerializer xser = new XmlSerializer(typeof(PropertyHolderList));
            FileStream fs = new FileStream(_filepath, FileMode.Create);
            xser.Serialize(fs, phl);
            fs.Close();
        }
        
        public override void Initialize(string pname, System.Collections.Specialized.NameValueCollection config)
        {
            // The name passed in is ignored; the base provider is always initialized with the
            // fixed name set in the constructor.
            base.Initialize(_name, config);
        }
    }

    public class PropertyHolderList
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Starting from an empty array
        /// instead of null keeps the indexer's loop from failing.
        /// </summary>
        public PropertyHolderList()
        {
            _properties = new PropertyHolder[0];
        }

        public PropertyHolderList(SettingsPropertyValueCollection collection)
        {
            // The array is sized to the collection's count and filled in enumeration order.
            _properties = new PropertyHolder[collection.Count];
            int i = 0;
            foreach (SettingsPropertyValue pv in collection)
            {
                _properties[i] = new PropertyHolder(pv.Name, pv.SerializedValue);
                i++;
            }
        }


        public object this[string name]
        {
            get
            {
                // This is a linear search: the first holder with a matching name wins, and null
                // means the name was not found.
                foreach (PropertyHolder ph in _properties)
                {
                    if (ph.Name == name)
                    {
                        return ph.Value;
                    }
                }
                return null;
            }
        }

        PropertyHolder[] _properties;

        /// <summary>
        /// XmlSerializer reads and writes the holders through this public get/set property.
        /// </summary>
        public PropertyHolder[] Properties
        {
            get
            {
                return _properties;
            }
            set
            {
                _properties = value;
            }
        }
    }

    public class PropertyHolder
    {
        /// <summary>
        /// XmlSerializer uses this parameterless constructor to create holders while reading the
        /// file.
        /// </summary>
        public PropertyHolder()
        {
            _name = string.Empty;
            _value = null;
        }
        public PropertyHolder(string name, object value)
        {
            _name = name;
            _value = value;
        }

        string _name;
        object _value;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }
}
