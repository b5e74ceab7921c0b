using System;
using System.Xml;
using System.Xml.Serialization;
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
                        ConfigurationManager.AppSettings.Set(key, value);
                    }
                }
                LoadSettings(configFile);
            }
            catch (Exception)
            {
            }
        }


        public void LoadSettings(string configFile)
        {
            try
            {
                //General
                m_importParam.DataFolder = Path.GetDirectoryName(configFile);
                m_importParam.DestType = String.CompareOrdinal(ConfigurationManager.AppSettings["DestinationType"], "dot3Dfile") == 0 ? Common.PublishingType.Dot3Dfile : Common.PublishingType.Dot3Dfolder;
                m_importParam.ClientCredentials.AppID = new Guid(ConfigurationManager.AppSettings["ClientId"]);
                m_importParam.ClientCredentials.AppName = ConfigurationManager.AppSettings["ClientName"];
                m_importParam.SecretID = ConfigurationManager.AppSettings["ClientSecret"];
                m_importParam.PubCorePath = ConfigurationManager.AppSettings["PubCorePath"];
                m_importParam.OutputPath = ConfigurationManager.AppSettings["OutputPath"];
                m_importParam.DefaultOutput = String.CompareOrdinal(ConfigurationManager.AppSettings["DefaultOutput"].ToLowerInvariant(), "true") == 0;
                m_importParam.DefaultDestination = String.CompareOrdinal(ConfigurationManager.AppSettings["DefaultDestination"].ToLowerInvariant(), "true") == 0;
                m_importParam.DestinationPath = ConfigurationManager.AppSettings["DestinationPath"];

                //Log 
                m_importParam.LogSupport = String.CompareOrdinal(ConfigurationManager.AppSettings["LogSupport"].ToLowerInvariant(),"true") == 0;
                m_importParam.LogPath = ConfigurationManager.AppSettings["LogPath"];
                m_importParam.UniqueIndex = String.CompareOrdinal(ConfigurationManager.AppSettings["UniqueIndex"].ToLowerInvariant(), "true") ==0;

                //Limit Time/Momery control
                m_importParam.MaxMemoryAllow = String.CompareOrdinal(ConfigurationManager.AppSettings["LimitMemoryAllow"].ToLowerInvariant(), "true") == 0;        
                m_importParam.MaxTimeAllow = String.CompareOrdinal(ConfigurationManager.AppSettings["LimitTimeAllow"].ToLowerInvariant(), "true") == 0;
                m_importParam.ConcurrentAllow = String.CompareOrdinal(ConfigurationManager.AppSettings["ConcurrentThreadAllow"].ToLowerInvariant(), "true") == 0;        

                //Output format
                m_importParam.ImageOutput = String.CompareOrdinal(ConfigurationManager.AppSettings["ImageOutput"].ToLowerInvariant(), "true") == 0;
                m_importParam.AssemblyOutput = String.CompareOrdinal(ConfigurationManager.AppSettings["AssemblyOutput"].ToLowerInvariant(), "true") == 0;
                m_importParam.MeshOutput = String.CompareOrdinal(ConfigurationManager.AppSettings["MeshOutput"].ToLowerInvariant(), "true") == 0;
                m_importParam.PartListOutput = String.CompareOrdinal(ConfigurationManager.AppSettings["PartListOutput"].ToLowerInvariant(), "true") == 0;
                m_importParam.LayerOutput = String.CompareOrdinal(ConfigurationManager.AppSettings["LayerOutput"].ToLowerInvariant(), "true") == 0;
                m_importParam.PmiOutput = String.CompareOrdinal(ConfigurationManager.AppSettings["PMIOutput"].ToLowerInvariant(), "true") == 0;

                long maxTimeLong;
                if (Int64.TryParse(ConfigurationManager.AppSettings["LimitTime"], out maxTimeLong))
                {
                    m_importParam.MaxTime = maxTimeLong;					 
                }

                long maxMemoryLong;
                if (Int64.TryParse(ConfigurationManager.AppSettings["LimitMemory"], out maxMemoryLong))
                {
                    m_importParam.MaxMemory = maxMemoryLong;
                }

                Int32 concurrectThreadVal;
                if (Int32.TryParse(ConfigurationManager.AppSettings["ConcurrentThread"], out concurrectThreadVal))
                {
                    m_importParam.ConcurrentValue = concurrectThreadVal;
                }

                short imgFormatId;
                if (Int16.TryParse(ConfigurationManager.AppSettings["ImageFormatID"], out imgFormatId) == true)
                {
                    m_importParam.ImageType = (Common.OutputFormatImage)imgFormatId;
                }
                else
                {
                    m_importParam.ImageType = Common.OutputFormatImage.jpeg;  // jpeg is default
                }

                Int32 imgXVal;
                if (Int32.TryParse(ConfigurationManager.AppSettings["ImageX"], out imgXVal))
                {
                    m_importParam.ImageX = imgXVal;
                }

                Int32 imgYVal;
                if (Int32.TryParse(ConfigurationManager.AppSettings["ImageY"], out imgYVal))
                {
                    m_importParam.ImageY = imgYVal;
                }


                //Position
                Int32 x;
                Int32.TryParse(ConfigurationManager.AppSettings["PositionX"], out x);
                Int32 y;
                Int32.TryParse(ConfigurationManager.AppSettings["PositionY"], out y);
                m_appPosition = new Point(x, y);

                //Add folder path
                m_addFolderPath = ConfigurationManager.AppSettings["AddFolderPath"];
            }
            catch (Exception)
            {
            }
        }

        public void SaveSettings(string configFileName)
        {


            //Position
            ConfigurationManager.AppSettings["PositionX"] = m_appPosition.X.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["PositionY"] = m_appPosition.Y.ToString(CultureInfo.InvariantCulture);

            //General settings
            ConfigurationManager.AppSettings["ClientId"] = m_importParam.ClientCredentials.AppID.ToString();
            ConfigurationManager.AppSettings["ClientName"] = m_importParam.ClientCredentials.AppName;
            ConfigurationManager.AppSettings["ClientSecret"] = m_importParam.SecretID;

            ConfigurationManager.AppSettings["PubCorePath"] = m_importParam.PubCorePath;
            ConfigurationManager.AppSettings["DestinationType"] = m_importParam.DestType == Common.PublishingType.Dot3Dfolder ? "dot3Dfolder" : "dot3Dfile";
            ConfigurationManager.AppSettings["DefaultDestination"] = m_importParam.DefaultDestination.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["DestinationPath"] = m_importParam.DestinationPath.ToString(CultureInfo.InvariantCulture);


            //Log settings
            ConfigurationManager.AppSettings["LogPath"] = m_importParam.LogPath;
            ConfigurationManager.AppSettings["LogSupport"] = m_importParam.LogSupport.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["UniqueIndex"] = m_importParam.UniqueIndex.ToString(CultureInfo.InvariantCulture);
     
            //Limit Time/Memory control
            ConfigurationManager.AppSettings["LimitMemoryAllow"] = m_importParam.MaxMemoryAllow.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["LimitMemory"] = m_importParam.MaxMemory.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["LimitTimeAllow"] = m_importParam.MaxTimeAllow.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["LimitTime"] = m_importParam.MaxTime.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["ConcurrentThreadAllow"] = m_importParam.ConcurrentAllow.ToString(CultureInfo.InvariantCulture);;
            ConfigurationManager.AppSettings["ConcurrentThread"] = m_importParam.ConcurrentValue.ToString(CultureInfo.InvariantCulture);

            //Output format
            ConfigurationManager.AppSettings["AssemblyOutput"] = m_importParam.AssemblyOutput.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["MeshOutput"] = m_importParam.MeshOutput.ToString(CultureInfo.InvariantCulture); ;
            ConfigurationManager.AppSettings["PartListOutput"] = m_importParam.PartListOutput.ToString(CultureInfo.InvariantCulture); ;
            ConfigurationManager.AppSettings["ImageOutput"] = m_importParam.ImageOutput.ToString(CultureInfo.InvariantCulture); ;
            ConfigurationManager.AppSettings["PMIOutput"] = m_importParam.PmiOutput.ToString(CultureInfo.InvariantCulture); ;
            ConfigurationManager.AppSettings["LayerOutput"] = m_importParam.LayerOutput.ToString(CultureInfo.InvariantCulture); ;

            //Output 
            ConfigurationManager.AppSettings["DefaultOutput"] = m_importParam.DefaultOutput.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["OutputPath"] = !string.IsNullOrWhiteSpace(m_importParam.OutputPath) ? m_importParam.OutputPath.ToString(CultureInfo.InvariantCulture) : string.Empty;
             
            //Image setting
            ConfigurationManager.AppSettings["ImageFormatID"] = ((int)m_importParam.ImageType).ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["ImageX"] = m_importParam.ImageX.ToString(CultureInfo.InvariantCulture);
            ConfigurationManager.AppSettings["ImageY"] = m_importParam.ImageY.ToString(CultureInfo.InvariantCulture);


            //Add folder path
            ConfigurationManager.AppSettings["AddFolderPath"] = m_addFolderPath;

            Configuration m_configuration;
            try
            {
                m_configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                m_configuration.AppSettings.Settings.Clear();
                foreach (string key in ConfigurationManager.AppSettings)
                {
                    string value = ConfigurationManager.AppSettings[key];
                    m_configuration.AppSettings.Settings.Add(key, value);
                }
                m_configuration.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Saving application settings to the user configuration file fails. Error occurs:{0}{1}", Environment.NewLine, ex.Message), "CENTROCore Client", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #region private methods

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
