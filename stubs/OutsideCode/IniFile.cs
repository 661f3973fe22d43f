// STAND-IN: a small working replacement for the outside IniFile class that the launcher uses to
// remember the chosen instrument. Reading and writing the file are handed on to the ini-parser
// package; only the members the launcher calls are here.
using IniParser;
using IniParser.Model;

public class IniFile
{
    private readonly FileIniDataParser m_parser = new FileIniDataParser();
    private IniData m_data = new IniData();

    public void Load(string path)
    {
        m_data = m_parser.ReadFile(path);
    }

    public void Save(string path)
    {
        m_parser.WriteFile(path, m_data);
    }

    /// <summary>Returns the key's value, or an empty string when the section or key is missing.</summary>
    public string GetKeyValue(string section, string key)
    {
        SectionData data = m_data.Sections.GetSectionData(section);
        KeyData keyData = data == null ? null : data.Keys.GetKeyData(key);
        return keyData == null ? string.Empty : keyData.Value;
    }

    public void SetKeyValue(string section, string key, string value)
    {
        AddSection(section).AddKey(key).Value = value;
    }

    /// <summary>Returns the named section, adding it when it is missing.</summary>
    public IniSection AddSection(string name)
    {
        m_data.Sections.AddSection(name);
        return new IniSection(m_data.Sections.GetSectionData(name));
    }

    public void RemoveSection(string name)
    {
        m_data.Sections.RemoveSection(name);
    }

    public class IniSection
    {
        private readonly SectionData m_section;

        internal IniSection(SectionData section)
        {
            m_section = section;
        }

        /// <summary>Returns the named key, adding it when it is missing.</summary>
        public IniKey AddKey(string name)
        {
            m_section.Keys.AddKey(name);
            return new IniKey(m_section.Keys.GetKeyData(name));
        }
    }

    public class IniKey
    {
        private readonly KeyData m_key;

        internal IniKey(KeyData key)
        {
            m_key = key;
        }

        public string Value
        {
            get { return m_key.Value; }
            set { m_key.Value = value; }
        }
    }
}
