/*
 * Loads and saves the client's settings through the appSettings section of a given configuration
 * file. The constructor copies every key from an existing file into a name-value collection and
 * then calls LoadSettings, which converts those strings into the ImportParameters object, the
 * window position and the add-folder path. SaveSettings goes the other way: it writes current
 * values back into the same collection and rewrites the whole section from it. Keys that this
 * class does not manage survive a load and save because the collection keeps them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace pellenix.centro.core.client.source.common
{
    public class AppSettings
    {
        public string AddFolderPath
        {
            get
            {
                return m_addFolderPath;
            }
            set
            {
                m_addFolderPath = value;
            }
        }

        public ImportParameters ImportParam
        {
            get 
            {
                return m_importParam;
            }

            set
            {
                m_importParam = value;
            }
        }

        public Point AppPosition
        {
            get 
            { 
                return m_appPosition; 
            }
            set 
            { 
                m_appPosition = value; 
            }
        }

        private Point m_appPosition;
        private ImportParameters m_importParam = new ImportParameters();
        private string m_addFolderPath;
        /// <summary>
        /// Raw key-value store shared by loading and saving. It holds every key read from the file
        /// plus those written by SaveSettings.
        /// </summary>
        private readonly NameValueCollection m_settings = new NameValueCollection();

        /// <summary>
        /// With a missing file the collection stays empty, but LoadSettings still runs. DataFolder
        /// is set from the path, DestType becomes Dot3Dfolder, and new Guid(null) then throws, so
        /// every later field keeps its default. Exceptions from opening the file are swallowed
        /// here.
        /// </summary>
        public AppSettings(string configFile)
        {

            m_appPosition = new Point(0, 0);
            try
            {

                if (File.Exists(configFile))
                {
                    var configFileMap = new ExeConfigurationFileMap();
                    configFileMap.ExeConfigFilename = configFile;
                    Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);

                    foreach (string key in configuration.AppSettings.Settings.AllKeys)
                    {
                        string value = configuration.AppSettings.Settings[key].Value;
                        m_settings.Set(key, value);
                    }
                }
                LoadSettings(configFile);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Reads only m_settings and uses configFile just to derive the data folder, so passing a
        /// different path does not load a different file.
        /// </summary>
        public void LoadSettings(string configFile)
        {
            try
            {
                //General
                m_importParam.DataFolder = Path.GetDirectoryName(configFile);
                // Exact, case-sensitive match on dot3Dfile. Any other or missing value selects
                // Dot3Dfolder.
                m_importParam.DestType = String.CompareOrdinal(m_settings["DestinationType"], "dot3Dfile") == 0 ? Common.PublishingType.Dot3Dfile : Common.PublishingType.Dot3Dfolder;
                // A missing or malformed ClientId makes the Guid constructor throw. The single
                // catch below then skips every assignment after this one, so ClientName through
                // AddFolderPath keep their previous values.
                m_importParam.ClientCredentials.AppID = new Guid(m_settings["ClientId"]);
                m_importParam.ClientCredentials.AppName = m_settings["ClientName"];
                m_importParam.SecretID = m_settings["ClientSecret"];
                m_importParam.PubCorePath = m_settings["PubCorePath"];
                m_importParam.OutputPath = m_settings["OutputPath"];
                // Flags use a case-insensitive match on true, so the True written by SaveSettings
                // reads back as true and a missing key reads as false.
                m_importParam.DefaultOutput = String.Compare(m_settings["DefaultOutput"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.DefaultDestination = String.Compare(m_settings["DefaultDestination"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.DestinationPath = m_settings["DestinationPath"];

                //Log 
                m_importParam.LogSupport = String.Compare(m_settings["LogSupport"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.LogPath = m_settings["LogPath"];
                m_importParam.UniqueIndex = String.Compare(m_settings["UniqueIndex"], "true", StringComparison.OrdinalIgnoreCase) ==0;

                //Limit Time/Momery control
                m_importParam.MaxMemoryAllow = String.Compare(m_settings["LimitMemoryAllow"], "true", StringComparison.OrdinalIgnoreCase) == 0;        
                m_importParam.MaxTimeAllow = String.Compare(m_settings["LimitTimeAllow"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.ConcurrentAllow = String.Compare(m_settings["ConcurrentThreadAllow"], "true", StringComparison.OrdinalIgnoreCase) == 0;        

                //Output format
                m_importParam.ImageOutput = String.Compare(m_settings["ImageOutput"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.AssemblyOutput = String.Compare(m_settings["AssemblyOutput"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.MeshOutput = String.Compare(m_settings["MeshOutput"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.PartListOutput = String.Compare(m_settings["PartListOutput"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.LayerOutput = String.Compare(m_settings["LayerOutput"], "true", StringComparison.OrdinalIgnoreCase) == 0;
                m_importParam.PmiOutput = String.Compare(m_settings["PMIOutput"], "true", StringComparison.OrdinalIgnoreCase) == 0;

                long maxTimeLong;
                // Numeric settings are assigned only when they parse. Otherwise the
                // ImportParameters value is left as it was.
                if (Int64.TryParse(m_settings["LimitTime"], out maxTimeLong))
                {
                    m_importParam.MaxTime = maxTimeLong;					 
                }

                long maxMemoryLong;
                if (Int64.TryParse(m_settings["LimitMemory"], out maxMemoryLong))
                {
                    m_importParam.MaxMemory = maxMemoryLong;
                }

                Int32 concurrectThreadVal;
                if (Int32.TryParse(m_settings["ConcurrentThread"], out concurrectThreadVal))
                {
                    m_importParam.ConcurrentValue = concurrectThreadVal;
                }

                short imgFormatId;
                // A parsed number is cast straight to OutputFormatImage, so 4 gives png. A missing
                // or non-numeric value gives jpeg.
                if (Int16.TryParse(m_settings["ImageFormatID"], out imgFormatId) == true)
                {
                    m_importParam.ImageType = (Common.OutputFormatImage)imgFormatId;
                }
                else
                {
                    m_importParam.ImageType = Common.OutputFormatImage.jpeg;  // jpeg is default
                }

                Int32 imgXVal;
                if (Int32.TryParse(m_settings["ImageX"], out imgXVal))
                {
                    m_importParam.ImageX = imgXVal;
                }

                Int32 imgYVal;
                if (Int32.TryParse(m_settings["ImageY"], out imgYVal))
                {
                    m_importParam.ImageY = imgYVal;
                }


                //Position
                Int32 x;
                // Unlike the numbers above, a failed parse here still assigns, because TryParse
                // writes 0, which places the window at 0,0.
                Int32.TryParse(m_settings["PositionX"], out x);
                Int32 y;
                Int32.TryParse(m_settings["PositionY"], out y);
                m_appPosition = new Point(x, y);

                //Add folder path
                m_addFolderPath = m_settings["AddFolderPath"];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies current values into m_settings, then opens the file, clears its appSettings and
        /// re-adds every key in the collection before saving. Failures are shown in a message box
        /// rather than thrown, and m_settings keeps the new values even then.
        /// </summary>
        public void SaveSettings(string configFileName)
        {


            //Position
            m_settings["PositionX"] = m_appPosition.X.ToString(CultureInfo.InvariantCulture);
            m_settings["PositionY"] = m_appPosition.Y.ToString(CultureInfo.InvariantCulture);

            //General settings
            m_settings["ClientId"] = m_importParam.ClientCredentials.AppID.ToString();
            m_settings["ClientName"] = m_importParam.ClientCredentials.AppName;
            m_settings["ClientSecret"] = m_importParam.SecretID;

            m_settings["PubCorePath"] = m_importParam.PubCorePath;
            // Written in the same spellings that LoadSettings compares against, so the destination
            // type round-trips.
            m_settings["DestinationType"] = m_importParam.DestType == Common.PublishingType.Dot3Dfolder ? "dot3Dfolder" : "dot3Dfile";
            // bool.ToString gives True or False, which LoadSettings accepts through its
            // case-insensitive compare.
            m_settings["DefaultDestination"] = m_importParam.DefaultDestination.ToString(CultureInfo.InvariantCulture);
            m_settings["DestinationPath"] = m_importParam.DestinationPath;


            //Log settings
            m_settings["LogPath"] = m_importParam.LogPath;
            m_settings["LogSupport"] = m_importParam.LogSupport.ToString(CultureInfo.InvariantCulture);
            m_settings["UniqueIndex"] = m_importParam.UniqueIndex.ToString(CultureInfo.InvariantCulture);
     
            //Limit Time/Memory control
            m_settings["LimitMemoryAllow"] = m_importParam.MaxMemoryAllow.ToString(CultureInfo.InvariantCulture);
            m_settings["LimitMemory"] = m_importParam.MaxMemory.ToString(CultureInfo.InvariantCulture);
            m_settings["LimitTimeAllow"] = m_importParam.MaxTimeAllow.ToString(CultureInfo.InvariantCulture);
            m_settings["LimitTime"] = m_importParam.MaxTime.ToString(CultureInfo.InvariantCulture);
            m_settings["ConcurrentThreadAllow"] = m_importParam.ConcurrentAllow.ToString(CultureInfo.InvariantCulture);;
            m_settings["ConcurrentThread"] = m_importParam.ConcurrentValue.ToString(CultureInfo.InvariantCulture);

            //Output format
            m_settings["AssemblyOutput"] = m_importParam.AssemblyOutput.ToString(CultureInfo.InvariantCulture);
            m_settings["MeshOutput"] = m_importParam.MeshOutput.ToString(CultureInfo.InvariantCulture); ;
            m_settings["PartListOutput"] = m_importParam.PartListOutput.ToString(CultureInfo.InvariantCulture); ;
            m_settings["ImageOutput"] = m_importParam.ImageOutput.ToString(CultureInfo.InvariantCulture); ;
            m_settings["PMIOutput"] = m_importParam.PmiOutput.ToString(CultureInfo.InvariantCulture); ;
            m_settings["LayerOutput"] = m_importParam.LayerOutput.ToString(CultureInfo.InvariantCulture); ;

            //Output 
            m_settings["DefaultOutput"] = m_importParam.DefaultOutput.ToString(CultureInfo.InvariantCulture);
            // A null, empty or whitespace-only output path is stored as an empty string.
            m_settings["OutputPath"] = !string.IsNullOrWhiteSpace(m_importParam.OutputPath) ? m_importParam.OutputPath.ToString(CultureInfo.InvariantCulture) : string.Empty;
             
            //Image setting
            m_settings["ImageFormatID"] = ((int)m_importParam.ImageType).ToString(CultureInfo.InvariantCulture);
            m_settings["ImageX"] = m_importParam.ImageX.ToString(CultureInfo.InvariantCulture);
            m_settings["ImageY"] = m_importParam.ImageY.ToString(CultureInfo.InvariantCulture);


            //Add folder path
            m_settings["AddFolderPath"] = m_addFolderPath;

            Configuration configuration;
            try
            {
                configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configFileName }, ConfigurationUserLevel.None);
                // Clearing first removes keys that are in the file but not in the collection. The
                // collection includes everything read at construction, so those keys are written
                // back.
                configuration.AppSettings.Settings.Clear();
                foreach (string key in m_settings)
                {
                    string value = m_settings[key];
                    configuration.AppSettings.Settings.Add(key, value);
                }
                configuration.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Saving application settings to the user configuration file fails. Error occurs:{0}{1}", Environment.NewLine, ex.Message), "CENTROCore Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #region private methods

        /// <summary>
        /// Serializes the object with XmlSerializer into an in-memory UTF-16 stream and decodes the
        /// bytes back to a string with UnicodeEncoding. Null input or any serialization error
        /// returns an empty string.
        /// </summary>
        protected string SerializeObject(object settings)
        {
            if (settings != null)
            {
                try
                {
                    MemoryStream mst = new MemoryStream();
                    XmlSerializer serializer = new XmlSerializer(settings.GetType());
                    XmlTextWriter tw = new XmlTextWriter(mst, Encoding.Unicode);
                    serializer.Serialize(tw, settings);
                    mst = (MemoryStream)tw.BaseStream;

                    return UnicodeByteArrayToString(mst.ToArray());
                }
                catch (Exception)
                {
                // ignored
            }
        }
        return string.Empty;
    }

    protected string UnicodeByteArrayToString(byte[] characters)
    {
        var encoding = new UnicodeEncoding();
        string constructedString = encoding.GetString(characters);
        return (constructedString);
    }
    #endregion
}
   }
