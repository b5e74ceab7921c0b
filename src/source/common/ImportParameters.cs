using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using pellenix.licensing;
using pellenix.publisher.system;
using pellenix.publisher.system.actionCollection;

namespace pellenix.centro.core.client.source.common
{
    /// <summary>
    /// Class that contain the publiser parameters
    /// </summary>
    public class ImportParameters : INotifyPropertyChanged
    {
        #region Public Properties
        /// <summary>
        /// Unlike the other properties, assigning Actions raises no PropertyChanged. GetActions
        /// replaces the list outright.
        /// </summary>
        public List<ActionData> Actions{ get{return m_actions; }
            set { m_actions = value; } }

         [Bindable(true)]
        public bool ImageOutput
        {
            get { return m_imageOutput; }
            set
            {
                // Each setter returns early on an equal value, so PropertyChanged fires only on a
                // real change.
                if (this.m_imageOutput == value)
                {
                    return;
                }
                this.m_imageOutput = value;
                // The property name is passed as sender with null args. OnPropertyChanged builds
                // the event args from sender.ToString().
                this.OnPropertyChanged("ImageOutput", null);
            }
        }
        [Bindable(true)]
        public bool AssemblyOutput
        {
            get { return m_assemblyOutput; }
            set
            {
                if (this.m_assemblyOutput == value)
                {
                    return;
                }
                this.m_assemblyOutput = value;
                this.OnPropertyChanged("AssemblyOutput", null);
            }
        }
  
          [Bindable(true)]
        public bool MeshOutput
        {
            get { return m_meshOutput; }
            set
            {
                if (this.m_meshOutput == value)
                {
                    return;
                }
                this.m_meshOutput = value;
                this.OnPropertyChanged("MeshOutput", null);
            }
        }

        [Bindable(true)]
        public bool PartListOutput
        {
            get { return m_partListOutput; }
            set
            {
                if (this.m_partListOutput == value)
                {
                    return;
                }
                this.m_partListOutput = value;
                this.OnPropertyChanged("PartListOutput", null);
            }
        }

        [Bindable(true)]
        public bool LayerOutput
        {
            get { return m_layerOutput; }
            set
            {
                if (this.m_layerOutput == value)
                {
                    return;
                }
                this.m_layerOutput = value;
                this.OnPropertyChanged("LayerOutput", null);
            }
        }

        [Bindable(true)]
        public bool PmiOutput
        {
            get { return m_pmiOutput; }
            set
            {
                if (this.m_pmiOutput == value)
                {
                    return;
                }
                this.m_pmiOutput = value;
                this.OnPropertyChanged("PmiOutput", null);
            }
        }
        
        /// <summary>
        /// data folder of the installed publisher.
        /// </summary>
        public string DataFolder
        {
            get { return m_dataFolder; }
            set { m_dataFolder = value; }
        }

        /// <summary>
        /// id of the publisher
        /// </summary>
        [Bindable(true)]
        public string SecretID
        {
            get
            {
                return this.m_secretID; 
            }
            set
            {
                if (this.m_secretID == value)
                {
                    return;
                }
                this.m_secretID = value;
                this.OnPropertyChanged("SecretID", null);
            }
        }

        /// <summary>
        /// true is the default destination has to be used.
        /// </summary>
        [Bindable(true)]
        public bool DefaultDestination
        {
            get 
            {
                return this.m_defaultDestination;
            }
            set
            {
                if (this.m_defaultDestination == value)
                {
                    return;
                }
                this.m_defaultDestination = value;
                this.OnPropertyChanged("DefaultDestination", null);
            }
        }
        
        /// <summary>
        /// the publication file where the result will be save.
        /// </summary>
        [Bindable(true)]
        public string DestinationPath
        {
            get 
            {
                return this.m_destinationPath;
            }
            set
            {
                if (this.m_destinationPath == value)
                {
                    return;
                }
                this.m_destinationPath = value;
                this.OnPropertyChanged("DestinationPath", null);
            }
        }
        
        /// <summary>
        /// true if the default output has to be use.
        /// </summary>
        [Bindable(true)]
        public bool DefaultOutput
        {
            get 
            {
                return this.m_defaultOutput;
            }
            set
            {
                if (this.m_defaultOutput == value)
                {
                    return;
                }
                this.m_defaultOutput = value;
                this.OnPropertyChanged("DefaultOutput", null);
            }
        }
        
        /// <summary>
        /// output path of the publisher default workflow item.
        /// </summary>
        [Bindable(true)]
        public string OutputPath
        {
            get 
            {
                return this.m_outputPath;
            }
            set
            {
                if (this.m_outputPath == value)
                {
                    return;
                }
                this.m_outputPath = value;
                this.OnPropertyChanged("OutputPath", null);
            }
        }
 
        /// <summary>
        /// true if the publisher is allowed to run concurrent imports.
        /// </summary>
        [Bindable(true)]
        public bool ConcurrentAllow
        {
            get 
            {
                return this.m_concurrentAllow;
            }
            set
            {
                if (this.m_concurrentAllow == value)
                {
                    return;
                }
                this.m_concurrentAllow = value;
                this.OnPropertyChanged("ConcurrentAllow", null);
            }
        }

        /// <summary>
        /// number of multiby concurency that the publisher supports.
        /// </summary>
        [Bindable(true)]
        public int ConcurrentValue
        {
            get
            {
                return this.m_concurrentValue;
            }
            set
            {
                if (this.m_concurrentValue == value)
                {
                    return;
                }
                this.m_concurrentValue = value;
                this.OnPropertyChanged("ConcurrentValue", null);
            }
        }

        /// <summary>
        /// Used by the UI, to know if the log feature is enable.
        /// </summary>
        [Bindable(true)]
        public bool LogSupport
        {
            get
            {
                return this.m_logSupport;
            }
            set
            {
                if (this.m_logSupport == value)
                {
                    return;
                }
                this.m_logSupport = value;
                this.OnPropertyChanged("LogSupport", null);
            }
        }

        /// <summary>
        /// Used by the UI, to know if the log folder root is unique or specified for each import.
        /// </summary>
        [Bindable(true)]
        public bool UniqueIndex
        {
            get
            {
                return this.m_uniqueIndex;
            }
            set
            {
                if (this.m_uniqueIndex == value)
                {
                    return;
                }
                this.m_uniqueIndex = value;
                this.OnPropertyChanged("UniqueIndex", null);
            }
        }

        /// <summary>
        /// Publisher core log path, when log is supported, used to know where to put the import datas
        /// </summary>
        [Bindable(true)]
        public string LogPath
        {
            get
            {
                return this.m_logPath;
            }
            set
            {
                if (this.m_logPath == value)
                {
                    return;
                }
                this.m_logPath = value;
                this.OnPropertyChanged("LogPath", null);
            }
        }

        /// <summary>
        /// Publisher core path information
        /// </summary>
        [Bindable(true)]
        public string PubCorePath
        {
            get
            {
                return this.m_pubCorePath;
            }
            set
            {
                if (this.m_pubCorePath == value)
                {
                    return;
                }
                this.m_pubCorePath = value;
                this.OnPropertyChanged("PubCorePath", null);
            }
        }

        /// <summary>
        /// true if there is amx memory available support
        /// </summary>
        public bool MaxMemoryAllow
        {
            get
            {
                return this.m_maxMemoryAllow;
            }
            set
            {
                if (this.m_maxMemoryAllow == value)
                {
                    return;
                }
                this.m_maxMemoryAllow = value;
                this.OnPropertyChanged("MaxMemoryAllow", null);
            }
        }

        /// <summary>
        /// maximum amount of memory in MB for one import.
        /// </summary>
        [Bindable(true)]
        public long MaxMemory
        {
            get
            {
                return this.m_maxMemory;
            }
            set
            {
                if (this.m_maxMemory == value)
                {
                    return;
                }
                this.m_maxMemory = value;
                this.OnPropertyChanged("MaxMemory", null);
            }
        }

        /// <summary>
        /// true if the maxtime is available support
        /// </summary>
        [Bindable(true)]
        public bool MaxTimeAllow
        {
            get
            {
                return this.m_maxTimeAllow;
            }
            set
            {
                if (this.m_maxTimeAllow == value)
                {
                    return;
                }
                this.m_maxTimeAllow = value;
                this.OnPropertyChanged("MaxTimeAllow", null);
            }
        }

        /// <summary>
        /// maximum amount of time for one import.
        /// </summary>
        [Bindable(true)]
        public decimal MaxTime
        {
            get
            {
                return this.m_maxTime;
            }
            set
            {
                if (this.m_maxTime == value)
                {
                    return;
                }
                this.m_maxTime = value;
                this.OnPropertyChanged("MaxTime", null);
            }
        }

     /// <summary>
     /// Publication or Conversion destination type.
     /// </summary>
        [Bindable(true)]
        public Common.PublishingType DestType
        {
            // DestType changes raise no PropertyChanged, so bound controls are not told about
            // them.
            get { return this.m_destType; }
            set { this.m_destType = value; }
        }


        [Bindable(true)]
        public PubCredentials ClientCredentials
        {
            get { return this.m_clientCredentials; }
            set
            {
                // The value must not be null. With null, the field is set to null and the
                // subscribe line then throws.
                if (this.m_clientCredentials == value)
                {
                    return;
                }
                // Unsubscribing from the old credentials first stops them from still forwarding
                // their changes here.
                this.m_clientCredentials.PropertyChanged -= this.OnPropertyChanged;
                this.m_clientCredentials = value;
                // Credential changes are forwarded with their own args, so listeners see the
                // credential property name, not "ClientCredentials".
                this.m_clientCredentials.PropertyChanged += this.OnPropertyChanged;
                this.OnPropertyChanged("ClientCredentials", null);
            }
        }

        /// <summary>
        /// Image output type.
        /// </summary>
        [Bindable(true)]
        public Common.OutputFormatImage ImageType
        {
            get { return this.m_imgType; }
            set
            {
                if (this.m_imgType == value)
                {
                    return;
                }
                this.m_imgType = value;
                this.OnPropertyChanged("ImageType", null);
            }
        }

    /// <summary>
    /// image x size.
    /// </summary>
        [Bindable(true)]
        public decimal ImageX
        {
            get { return this.m_imgX; }
            set
            {
                if (this.m_imgX == value)
                {
                    return;
                }
                // ImageOutputData holds the sizes as int, while this property is decimal.
                this.m_imgX = value;
                this.OnPropertyChanged("ImageX", null);
            }
        }

        /// <summary>
        /// image Y size.
        /// </summary>
        [Bindable(true)]
        public decimal ImageY
        {
            get { return this.m_imgY; }
            set
            {
                if (this.m_imgY == value)
                {
                    return;
                }
                this.m_imgY = value;
                this.OnPropertyChanged("ImageY", null);
            }
        }
        #endregion

        #region Protected method

        /// <summary>
        /// Raise the changed event to let the screen reload the controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="propertyChangedEventArgs"></param>
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // m_initSettings starts true from its initializer, and the constructor clears it as
            // its last step. While it is true, no event is raised.
            if (this.m_initSettings)
            {
                return;
            }

            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler == null)
            {
                return;
            }

            // With null args, sender must not be null, because its ToString becomes the property
            // name. Forwarded credential events keep their args, but the sender is replaced with
            // this object.
            handler(this, propertyChangedEventArgs ?? new PropertyChangedEventArgs(sender.ToString()));
        }
        #endregion
     

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ImportParameters()
        {
            m_clientCredentials = new PubCredentials();
            // Credential edits are raised to listeners of this object through the same handler.
            m_clientCredentials.PropertyChanged += this.OnPropertyChanged;
            // Must stay the last step, or events raised during construction would reach listeners.
            m_initSettings = false;        
        }
        
        /// <summary>
        /// Load the list of plugin actions available to the publisher.
        /// </summary>
        public void GetActions()
        {
            /// relative to the publisher core, plugins are in the Plugins folder
            this.m_actions = new List<ActionData>();
            // PubCorePath is treated as a file path. For example, "bin/pubcore.exe" gives
            // "bin/Plugins". Without it, the folder of the executing assembly is used. The old
            // action list is already discarded, so if this lookup throws, Actions stays empty.
            string pluginFolder = Path.Combine(!string.IsNullOrWhiteSpace(this.PubCorePath) ? Path.GetDirectoryName(this.PubCorePath) : Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location) , "Plugins");
            int resultCode;
            XDocument pluginsDoc = ActionExternalAssembly.GetPluginList(pluginFolder, out resultCode);
            // Only plugin elements under a root named "pubcore" are read. Any other root leaves
            // the list empty.
            XElement pubcore = pluginsDoc.Element("pubcore");
            if (pubcore != null)
            {
                // Descendants finds plugin elements at any depth under the root.
                foreach(XElement plugin in pubcore.Descendants("plugin"))
                {
                    // A plugin element that ActionData rejects by throwing is skipped, so the rest
                    // still load.
                    try
                    {
                        ActionData ad = new ActionData(plugin);
                        this.m_actions.Add(ad);
                    }
                    catch
                    {
                        // nothing
                    }
                }
            }
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Raised with this object as sender, also for forwarded credential changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Private Data

        /// <summary>
        /// Suppresses PropertyChanged until the constructor finishes.
        /// </summary>
        private bool m_initSettings = true;        
        private string m_secretID = string.Empty;
        private string m_pubCorePath = string.Empty;
        private string m_dataFolder = string.Empty;
        
        /// <summary>
        /// run with the publication destination settings
        /// </summary>
        private bool m_defaultDestination = true;
        /// <summary>
        /// Both the default destination and the default output are on unless turned off.
        /// </summary>
        private bool m_defaultOutput = true;
        private string m_destinationPath = string.Empty;

        /// <summary>
        /// string path common to all default outpaths of import, if the
        /// specific default path is empty, this one is used.
        /// </summary>
        private string m_outputPath = string.Empty;
        private string m_logPath = string.Empty;

        /// <summary>
        /// concurrent settings
        /// </summary>
        private int m_concurrentValue = 1;

        private bool m_logSupport;
        private bool m_uniqueIndex;

        /// <summary>
        /// option use to define the max amount of
        /// memory and time that the publisher use
        /// </summary>
        private bool m_maxMemoryAllow = false;
        private bool m_maxTimeAllow = false;
        /// <summary>
        /// Zero is the starting value for the limits. The matching *Allow flags start false.
        /// </summary>
        private long m_maxMemory = 0;
        private decimal m_maxTime = 0;
        private bool m_concurrentAllow;

        /// <summary>
        /// image output setup
        /// </summary>
        private Common.OutputFormatImage m_imgType = Common.OutputFormatImage.jpeg;

        /// <summary>
        /// image x and y size value
        /// </summary>
        private decimal m_imgX = new decimal(320) ;
        /// <summary>
        /// The default image size is 320 x 200.
        /// </summary>
        private decimal m_imgY = new decimal(200);

        /// <summary>
        /// action information
        /// </summary>
        private List<ActionData> m_actions = new List<ActionData>();

        Common.PublishingType m_destType;
    
        #endregion

        #region Publication output node, used by Publisher to construct jobs
        /// <summary>
        /// define the outputs availible by the publisher to construct import jobs.
        /// </summary>
        private bool m_imageOutput;
        private bool m_assemblyOutput;
        private bool m_meshOutput;
        private bool m_partListOutput;
        private bool m_layerOutput;
        private bool m_pmiOutput;
        /// <summary>
        /// Created in the constructor, so it is not null unless the setter is given null.
        /// </summary>
        private PubCredentials m_clientCredentials;

        #endregion
    }
}
