/*
 * Models a publishing plugin action and its configurable options as read from plugin XML, for
 * binding in the client interface. ActionData can be built empty, from an assembly path, a class
 * name and execution time text, or from a plugin element whose namespaced options child GetOptions
 * turns into ActionOption objects. ActionOption reads its attributes, converts the defaultvalue
 * text according to its type attribute, and starts Value at that default. ActionData raises
 * PropertyChanged only from setters whose value actually changes, and the m_initSettings flag
 * keeps events quiet until a constructor finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Linq;
using System.Xml.Serialization;
using pellenix.publisher.system;

namespace pellenix.centro.core.client.source.common
{
    public class ActionData : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts true so OnPropertyChanged stays silent while an instance is being set up. Every
        /// constructor clears it as its last step.
        /// </summary>
        private bool m_initSettings = true;
        private bool m_isEnabled;
        private bool m_isVisible;
        private ActionBase.ExecutionTime m_executionTime;
        private string m_assemblyPath = string.Empty;
        private string m_actionName = string.Empty;
        private string m_actionDescription = string.Empty;
        private string m_actionSyntax = string.Empty;
        /// <summary>
        /// Null or empty means the action is usable; see IsCorrect.
        /// </summary>
        private string m_error;
        private List<ActionOption> m_actionOptionsList = new List<ActionOption>();
        /// <summary>
        /// The options, helpSyntax and option elements must carry this namespace for GetOptions to
        /// find them, while the plugin and option attributes are read without a namespace.
        /// </summary>
        readonly XNamespace m_pc = "http://www.pellenix.com/namespaces/pubcore";


        /// <summary>
        /// Defaults to running both before and after publishing, with no assembly, no name and no
        /// options.
        /// </summary>
        public ActionData()
        {
            m_actionOptionsList = new List<ActionOption>();        
            m_executionTime = ActionBase.ExecutionTime.PrePostPublishing;
            m_initSettings = false;
        }


        public ActionData(string assemblyPath, string actionName, string actionExecTime)
        {
            // Optional XML attribute specifying when this plugin should be executed.
            m_actionOptionsList = new List<ActionOption>();
            ActionBase.ExecutionTime actionPublishTime;
            // Parses case-insensitively, so text such as prepostpublishing or pre is accepted.
            // Null, empty or unrecognised text falls back to PrePostPublishing.
            m_executionTime = Enum.TryParse<ActionBase.ExecutionTime>(actionExecTime, true, out actionPublishTime) ? actionPublishTime : ActionBase.ExecutionTime.PrePostPublishing;

            m_assemblyPath = assemblyPath;
            m_actionName = actionName;
            m_initSettings = false;
        }


        /// <summary>
        /// Reads the element only when both the assembly and class attributes are present.
        /// Otherwise every field keeps its initializer value, leaving empty strings, no options and
        /// m_executionTime at the enum's zero value.
        /// </summary>
        public ActionData(XElement pluginNode)
        {
            // Required XML attributes:
            // assembly    paths should be relative to the location of the action
            // class       namespace-qualified class name in the action assembly implementing the ActionBase class
            if (pluginNode.Attribute("assembly") != null && pluginNode.Attribute("class") != null)
            {
                //Get Description 
                var descript = pluginNode.Attribute("description");
                if (descript != null)
                    m_actionDescription = descript.Value;

                // Required XML attributes:
                // assembly    paths should be relative to the location of the action
                // class       namespace-qualified class name in the action assembly implementing the ActionBase class
                if (pluginNode.Attribute("assembly") != null)
                    m_assemblyPath = pluginNode.Attribute("assembly").Value;
                if (pluginNode.Attribute("class") != null)
                    m_actionName = pluginNode.Attribute("class").Value;
                // A missing or unparsable isVisible leaves the action hidden, because TryParse
                // writes false on failure. Parsing is case-insensitive, so True and true both
                // work.
                if (pluginNode.Attribute("isVisible") != null)
                    Boolean.TryParse(pluginNode.Attribute("isVisible").Value, out m_isVisible);

                if (pluginNode.Attribute("class") != null)
                    m_actionName = pluginNode.Attribute("class").Value;

                // This path ignores any execution time given in the XML and uses
                // PrePostPublishing. Reading the options also fills m_actionSyntax from helpSyntax
                // as a side effect.
                m_executionTime = ActionBase.ExecutionTime.PrePostPublishing;

                // Check if plugin has options and read them
                m_actionOptionsList = GetOptions(pluginNode);
            }
            m_initSettings = false;

        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers pass the property name as the first argument, and its ToString becomes the
        /// event's property name. The second argument is not used, and the event's sender is this
        /// instance.
        /// </summary>
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (m_initSettings == true)
            {
                return;
            }

            var handler = PropertyChanged;
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call cannot cause a null invocation.
            if (handler != null) handler(this, new PropertyChangedEventArgs(sender.ToString()));
        }

        /// <summary>
        /// Returns the live list rather than a copy, and assigning a new list raises no
        /// PropertyChanged.
        /// </summary>
        public List<ActionOption> ActionOptionsList
        {
            get
            {
                return m_actionOptionsList;
            }
            set
            {
                m_actionOptionsList = value;
            }
        }

        /// <summary>
        /// True when Error is null or empty, so setting any non-empty message marks the action as
        /// incorrect.
        /// </summary>
        public bool IsCorrect
        {
            get
            {
                return String.IsNullOrEmpty(Error);
            }
        }

        public bool HasOptions { get { return m_actionOptionsList.Count > 0; } }
        public string Error
        {
            get
            {
                return m_error;
            }
            set
            {
                m_error = value;
            }
        }

        /// <summary>
        /// Read-only. Only the XML constructor sets it, from the isVisible attribute.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return m_isVisible;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return m_isEnabled;
            }

            set
            {
                if (m_isEnabled == value)
                    return;

                m_isEnabled = value;
                OnPropertyChanged("IsEnabled", null);
            }
        }

        public ActionBase.ExecutionTime ExecutionTime
        {
            get
            {
                return m_executionTime;
            }

            set
            {
                // Assigning the current value returns early, so bound views are not notified of a
                // change that did not happen.
                if (m_executionTime == value)
                    return;

                m_executionTime = value;
                OnPropertyChanged("ExecutionTime", null);
            }
        }
    
        /// <summary>
        /// Maps the execution time to the text PrePublishing, PostPublishing or
        /// PreAndPostPublishing. Any other enum value yields null.
        /// </summary>
        public string ExecutionTimeString
        {
            get
            {
                String resultString = null;
                switch (m_executionTime)
                {
                    case ActionBase.ExecutionTime.Pre:
                        resultString = "PrePublishing";
                        break;
                    case ActionBase.ExecutionTime.Post:
                        resultString = "PostPublishing";
                        break;
                    case ActionBase.ExecutionTime.PrePostPublishing:
                        resultString = "PreAndPostPublishing";
                        break;
                }

                return resultString;
            }
        }

        public string AssemblyPath
        {
            get
            {
                return m_assemblyPath;
            }

            set
            {
                // Null is ignored rather than stored, and a string that is equal by
                // culture-sensitive CompareTo raises no event.
                if (value == null || m_assemblyPath.CompareTo(value) == 0)
                    return;

                m_assemblyPath = value;
                OnPropertyChanged("AssemblyPath", null);
            }
        }

        public string ActionName
        {
            get
            {
                return m_actionName;
            }
            set
            {
                // Same rule as AssemblyPath: null and equal names are ignored without an event.
                if (value == null || m_actionName.CompareTo(value) == 0)
                    return;

                m_actionName = value;
                OnPropertyChanged("ActionName", null);
            }
        }

        public string ActionDisplayName
        {
            get
            {

                // Removes every occurrence of the fixed plugin namespace prefix, so a class name
                // made of that prefix followed by ExportImage is shown as ExportImage. Names
                // without the prefix are returned unchanged.
                return m_actionName.Replace("pellenix.publisher.plugins.", "");
            }
        }
   
        /// <summary>
        /// Excluded from XmlSerializer output. Null is ignored, and an ordinally equal string
        /// raises no event.
        /// </summary>
        [XmlIgnore]
        public string ActionDescription
        {
            get
            {
                return m_actionDescription;
            }
            set
            {
                if (value == null || String.CompareOrdinal(m_actionDescription, value) == 0)
                    return;

                m_actionDescription = value;
                OnPropertyChanged("ActionDescription", null);
            }
        }
       
        /// <summary>
        /// Read-only text taken from the helpSyntax element, and empty when the plugin has none.
        /// </summary>
        public string ActionSyntax
        {
            get
            {
                return m_actionSyntax;
            }
        }
        #region private methods
        /// <summary>
        /// Finds the first options child and collects every option element beneath it at any depth,
        /// in document order. Returns an empty list when there is no options element, which makes
        /// HasOptions false.
        /// </summary>
        List<ActionOption> GetOptions(XElement pluginNode)
        {
            /*<options>
                <helpSyntax>
                    ActionName -option1 -option2
                </helpSyntax>
                <option name="FrontBackColor" displayname="Front/Back Color" key="-OFC" type="System.Xml.XmlNode" required="false" description="Front and Back colors of model or not"/>
              </options>*/
            var ls = new List<ActionOption>();
            XElement options = pluginNode.Element(m_pc + "options");
            if (options != null)
            {
                var helpSyntax = options.Element(m_pc + "helpSyntax");
                if (helpSyntax != null)
                {
                    m_actionSyntax = helpSyntax.Value;
                }
                foreach (var optionNode in options.Descendants(m_pc + "option"))
                {
                    var actionOption = new ActionOption(optionNode, true);
                    ls.Add(actionOption);
                }
                
            }
            return ls;
        }

        #endregion
    }
    /// <summary>
    /// One option of an action, holding its metadata from the XML, a default converted by type, and
    /// the current value.
    /// </summary>
    public class ActionOption
    {
        private string m_optName = string.Empty;
        private string m_optDispName = string.Empty;
        private string m_optType =  string.Empty;
        private object m_optDefaultValue = string.Empty;
        private string[] m_optDefaultValues;
        private string m_optDefaultOptions = string.Empty;
        private string m_optDescription = string.Empty;
        private string m_optKey = string.Empty;
        private object m_optValue;
        private bool m_optIsRequired;

        public ActionOption()
        {          

        }

        /// <summary>
        /// Copies attributes by lowercased local name, so Name, NAME and name all match, and
        /// unknown attributes are skipped. The defaultvalue text is held locally until the type is
        /// known and can be converted.
        /// </summary>
        public ActionOption(XElement optionNode, bool setFactoryDefault)
        {
            string optDefaultValueString = string.Empty;

            foreach (XAttribute attribute in optionNode.Attributes())
            {
                switch (attribute.Name.LocalName.ToLowerInvariant())
                {
                    case "name":
                        m_optName = attribute.Value;
                        break;
                    case "displayname":
                        m_optDispName = attribute.Value;
                        break;
                    case "required":
                        Boolean.TryParse(attribute.Value, out m_optIsRequired);
                        break;
                    case "description":
                        m_optDescription = attribute.Value;
                        break;
                    case "key":
                        m_optKey = attribute.Value;
                        break;
                    case "type":
                        m_optType = attribute.Value;
                        break;
                    case "options":
                        m_optDefaultOptions = attribute.Value;
                        break;
                    case "defaultvalue":
                        optDefaultValueString = attribute.Value;
                        break;
                }
            }

            // The type is matched case-insensitively. Unknown types, including values such as
            // System.Xml.XmlNode, keep the default as raw text.
            switch (m_optType.ToLower())
            {
                case "bool":
                    m_optValue = false;
                    m_optDefaultValue = false;
                    // Only the exact lowercase text true gives a true default, so True, TRUE or 1
                    // give false.
                    m_optDefaultValue = String.CompareOrdinal(optDefaultValueString, "true") == 0;
                    break;
                case "float":
                    m_optValue = 0f;
                    m_optDefaultValue = 0f;                    
                    float result;
                    // Parsed with the invariant culture, so 1.5 yields 1.5f whatever the machine's
                    // locale, and text that does not parse yields 0f.
                    m_optDefaultValue = float.TryParse(optDefaultValueString, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0f;
                    break;
                case "string":
                    m_optDefaultValue = optDefaultValueString;
                    break;
                case "enum":
                    m_optDefaultValues = new string[] { string.Empty };
                    // Splits the options attribute on semicolons, so Low;High gives Low and High.
                    // A missing options attribute gives a single empty entry, because splitting an
                    // empty string returns one element. The default text is not checked against
                    // this list.
                    m_optDefaultValues = m_optDefaultOptions.Split(';');
                    m_optDefaultValue = optDefaultValueString;
                    break;
                default:
                    m_optDefaultValue = optDefaultValueString;
                    break;
            }
            // Value starts equal to the default, so bool and float options hold boxed bool or
            // float values and all other types hold strings.
            m_optValue = m_optDefaultValue;
        }
        public string Description
        {
            get
            {
                return m_optDescription;
            }
        }
        public string Key
        {
            get
            {
                return m_optKey;
            }
        }
        public string OptType
        {
            get
            {
                return m_optType;
            }
        }
        public bool IsRequired
        {
            get
            {
                return m_optIsRequired;
            }
        }
        public object DefaultValue
        {
            get
            {
               return m_optDefaultValue;
            }
            set
            {
                m_optDefaultValue = value;
            }
        }
        public string Name
        {
            get
            {
                return m_optName;
            }
            set
            {
                m_optName = value;
            }
        }
        public string DisplayName
        {
            get
            {
                return m_optDispName;
            }
            set
            {
                m_optDispName = value;
            }
        }
        public string[] DefaultValues
        {
            get
            {
                return m_optDefaultValues;
            }
            set
            {
                m_optDefaultValues = value;
            }
        }
        public string DefaultOptions
        {
            get
            {
                return m_optDefaultOptions;
            }
            set
            {
                m_optDefaultOptions = value;
            }
        }

        public object Value
        {
            get
            {
                return m_optValue;
            }

            set
            {
                // Null is ignored, and a value whose text matches the current value's text is
                // dropped. For example, assigning the string False to a bool option holding false
                // keeps the boxed bool. A different value replaces the stored one with whatever
                // type was passed.
                if (value == null || (m_optValue != null && m_optValue.ToString().CompareTo(value.ToString()) == 0))
                    return;

                m_optValue = value;
            }
        }
    }
}
