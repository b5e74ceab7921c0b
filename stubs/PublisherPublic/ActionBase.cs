// Replacement of the maker's PublisherPublic library: plugin actions and their descriptions.
using System.IO;
using System.Xml.Linq;

namespace pellenix.publisher.system
{
    public abstract class ActionBase
    {
        public enum ExecutionTime
        {
            Pre,
            Post,
            PrePostPublishing,
            BeforePublish = Pre,
            AfterPublish = Post,
            All = PrePostPublishing
        }

        public enum Actiontype
        {
            All_Data
        }
    }
}

namespace pellenix.publisher.system.actionCollection
{
    public static class ActionExternalAssembly
    {
        private static readonly string[] OptionAttributes = { "name", "displayName", "required", "description", "key", "type", "options", "defaultValue" };

        /// <summary>
        /// Lists the plugins described in a folder: each *.xml file there whose root is a
        /// &lt;plugin assembly class description isVisible&gt; element gives one plugin. Each of its options
        /// is listed with every option attribute, empty where the description gives none.
        /// </summary>
        /// <param name="folder">Plugins folder</param>
        /// <param name="resultCode">0, or 1 where there is no folder</param>
        public static XDocument GetPluginList(string folder, out int resultCode)
        {
            var pubcore = new XElement("pubcore");
            resultCode = Directory.Exists(folder) ? 0 : 1;
            if (resultCode != 0) return new XDocument(pubcore);

            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                try
                {
                    XElement plugin = XDocument.Load(file).Root;
                    if (plugin != null && plugin.Name.LocalName == "plugin")
                    {
                        plugin.Name = "plugin";
                        foreach (XElement option in plugin.Descendants(PublishingJob.Namespace + "option"))
                        {
                            foreach (string name in OptionAttributes)
                            {
                                if (option.Attribute(name) == null) option.SetAttributeValue(name, string.Empty);
                            }
                        }
                        pubcore.Add(plugin);
                    }
                }
                catch (System.Xml.XmlException)
                {
                    // not a plugin description
                }
            }
            return new XDocument(pubcore);
        }
    }
}
