/*
 * Loads the Url, CustomerNumber and AppName values from the appSettings add elements of an XML
 * configuration file when the object is built; afterwards they are read-only.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace EAS.Uitility
{
    /// <summary>
    /// 读取配置文件的appSettings
    /// </summary>
    public class AppSetting
    {
        public AppSetting(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileLoadException("配置文件不存在", path);
            }
            // Duplicate keys make ToDictionary throw, and each lookup below throws
            // KeyNotFoundException if its key is absent; keys are case-sensitive.
            var settings = XDocument.Parse(File.ReadAllText(path)).Root.Element("appSettings").Elements("add").ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
            Url = settings["Url"];
            CustomerNumber = settings["CustomerNumber"];
            AppName = settings["AppName"];
        }

        public string Url { get; }

        public string CustomerNumber { get; }

        public string AppName { get; }
    }
}
