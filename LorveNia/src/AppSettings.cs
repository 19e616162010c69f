using System.IO;
using System.Xml;

/// <summary>
/// MainForm's settings (style, ribbon state, fonts...), kept as named elements in the XML file at
/// FilePath, under the first child of its root (the file MainForm creates when there is none).
/// </summary>
public class AppSettings
{
    public string FilePath;

    public string GetValue(string key)
    {
        XmlElement section = Section(Load());
        XmlElement item = section == null || string.IsNullOrEmpty(key) ? null : section[key];
        return item == null ? "" : item.InnerText;
    }

    public void SetValue(string key, string value)
    {
        XmlDocument doc = Load();
        XmlElement section = Section(doc);
        if (section == null || string.IsNullOrEmpty(key))
        {
            return;
        }
        XmlElement item = section[key] ?? (XmlElement)section.AppendChild(doc.CreateElement(key));
        item.InnerText = value;
        doc.Save(FilePath);
    }

    private XmlDocument Load()
    {
        XmlDocument doc = new XmlDocument();
        if (File.Exists(FilePath))
        {
            doc.Load(FilePath);
        }
        return doc;
    }

    private static XmlElement Section(XmlDocument doc)
    {
        return doc.DocumentElement == null ? null : doc.DocumentElement.FirstChild as XmlElement;
    }
}
