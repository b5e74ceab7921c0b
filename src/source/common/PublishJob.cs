/*
 * Builds the settings for one publishing job from the user's import settings, and provides a
 * comparer used to sort the publish-item grid. The constructor picks temporary names for the job
 * description and result files. UpdateJob then clears and rebuilds everything from an
 * ImportParameters: the destination file name, pre/post actions as XML extern sections, the list
 * of requested outputs, limits, log settings and signed client credentials. UpdateJob can be
 * called again on the same job, because it clears its lists before refilling them.
 * PubListSortComparer orders grid rows by a column's PropertyDescriptor in either direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using pellenix.licensing;
using pellenix.publisher.system;
using pellenix.system;

namespace pellenix.centro.core.client.source.common
{
    /// <summary>
    /// One job to be published, based on PublishingJob whose inherited fields (source, destination
    /// and result paths, limits, credentials, action lists) this class fills in.
    /// </summary>
    public class PublishJob : PublishingJob
    {
        #region Properties

        /// <summary>
        /// The outputs UpdateJob builds; the setter replaces the list instance that UpdateJob later
        /// clears and refills.
        /// </summary>
        public List<OutputOption> Outputs
        {
            get { return m_output; }
            set { m_output = value; }
        }

        /// <summary>
        /// Folder holding the publisher core library; UpdateJob sets it.
        /// </summary>
        public string PubCorePath
        {
            get { return m_pubCorePath; }
            set { m_pubCorePath = value; }
        }

        /// <summary>
        /// Secret that UpdateJob feeds into the credential signature.
        /// </summary>
        public string SecretId
        {
            get { return m_secretId; }
            set { m_secretId = value; }
        }

        /// <summary>
        /// Exposes the inherited job description path that the constructor assigns.
        /// </summary>
        public string JobDescXmlFile
        {
            get { return m_jobDescXmlFile; }
            set { m_jobDescXmlFile = value; }
        }

        #endregion Properties

        #region Local Field

        private string m_pubCorePath = string.Empty;
        private List<OutputOption> m_output = new List<OutputOption>();
        private string m_secretId = string.Empty;

        #endregion Local Field

        #region Constructor

        /// <summary>
        /// Only inputFileName is read here; every other job setting is filled in later by
        /// UpdateJob. If getting a temporary name throws, the message goes into m_lastErrMsg rather
        /// than out of the constructor, and any paths not yet assigned keep their earlier values.
        /// </summary>
        public PublishJob(string inputFileName, ImportParameters appSettings)
        {
            m_clientCredentials = new Credentials();

            try
            {
                m_jobDescXmlFile =
                    Path.Combine(SystemTemporaryResources.TemporaryDirectory,
                        string.Format("{0}.xml",
                            Path.GetFileNameWithoutExtension(SystemTemporaryResources.GenerateTempFileName)));
                m_sourcePath = inputFileName;
                // Temporary result name; UpdateJob later replaces it with a name next to the
                // published file.
                m_resultPath =
                    Path.Combine(SystemTemporaryResources.TemporaryDirectory,
                        string.Format("{0}.xml",
                            Path.GetFileNameWithoutExtension(SystemTemporaryResources.GenerateTempFileName)));
            }
            catch (System.Exception ex)
            {
                m_lastErrMsg = string.Format("Unable to retrieve temporary file name, exception occurs:{0}{1}",
                    Environment.NewLine, ex.Message);
            }
        }

        #endregion Constructor

        #region Local Method

        /// <summary>
        /// Picks an output path for a ".3D" source so that an existing file is not overwritten. For
        /// example, if "C:\x\part.3D" exists, it recurses with "C:\x\part - Published.3D"; if that
        /// also exists, it scans the folder for "part*.3D". It reads the number inside the last
        /// parentheses of each match: with "part - Published (2).3D" present it returns "part -
        /// Published (3).3D". With no numbered files it returns "(1)".
        /// </summary>
        private string GetNextFileName(string fullFileName)
        {
            if (!File.Exists(fullFileName))
            {
                return fullFileName;
            }

            string filename = Path.GetFileNameWithoutExtension(fullFileName);

            string extension = Path.GetExtension(fullFileName);

            string dirName = Path.GetDirectoryName(fullFileName);

            // Ordinal, case-sensitive search for the marker added on the first publish.
            int publishedIndex = filename.IndexOf(" - Published", StringComparison.Ordinal);

            // first publish
            if (publishedIndex < 0)
            {
                return GetNextFileName(String.Format("{0} - Published{1}", Path.Combine(dirName, filename), extension));
            }

            // filter to get the real file name, without the Published compelled part
            string filterString = filename.Remove(publishedIndex);

            // The pattern also matches the unmarked original and other files with the same prefix;
            // names without a parenthesised integer are skipped below.
            string[] fileList = Directory.GetFiles(dirName, filterString + "*" + extension);

            List<int> ids = new List<int>();

            // iterate all files to get all the ID s
            foreach (string file in fileList)
            {
                string fileNameWithoutExt = Path.GetFileNameWithoutExtension(file);

                int indexLeft = fileNameWithoutExt.LastIndexOf("(", StringComparison.Ordinal);

                if (indexLeft < 0)
                {
                    continue;
                }

                int indexRight = fileNameWithoutExt.LastIndexOf(")", StringComparison.Ordinal);

                if (indexRight < 0)
                {
                    continue;
                }

                string strId = fileNameWithoutExt.Substring(indexLeft + 1, indexRight - indexLeft - 1);

                int id;

                if (int.TryParse(strId, out id))
                {
                    ids.Add(id);
                }
            }

            // FirstOrDefault on the descending list yields the largest id, or 0 when none were
            // found, so the next number starts at 1.
            var latest =
                // filter out the same id files to calculate the new max id
                ids.Distinct().OrderByDescending(x => x).ToList();

            return String.Format("{0} - Published ({1}){2}",
                Path.Combine(dirName, filterString),
                latest.FirstOrDefault() + 1,
                extension);
        }

        /// <summary>
        /// Generate Signature
        /// </summary>
        /// <param name="clientSecretID">client secret ID</param>
        /// <returns>signature</returns>
        private string GenerateSignature(string clientSecretID)
        {
#pragma warning disable 612, 618
            // Computes the signature as a SHA1 digest of ASCII "appid|timestamp|secret", with the
            // app id lowercased, and returns it Base64-encoded (a 20-byte digest gives 28
            // characters). It reads AppID and Timestamp from m_clientCredentials, so both must be
            // set before it is called.
            System.Security.Cryptography.SHA1 hash = new System.Security.Cryptography.SHA1CryptoServiceProvider();
#pragma warning restore 612, 618

            byte[] value =
                hash.ComputeHash(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}|{1}|{2}",
                    m_clientCredentials.AppID.ToString().ToLowerInvariant(), m_clientCredentials.Timestamp,
                    clientSecretID)));
            return Convert.ToBase64String(value);
        }

        #endregion Local Method

        /// <summary>
        /// Rebuilds the job from appSettings and returns whether the resulting credentials are
        /// complete. The export folder is DestinationPath unless DefaultDestination is set or that
        /// path is blank, in which case the source file's folder is used.
        /// </summary>
        public bool UpdateJob(ImportParameters appSettings)
        {
            XNamespace ns = "http://www.pellenix.com/namespaces/pubcore";

            // Cleared first so that repeated calls do not accumulate outputs.
            m_output.Clear();

            string defaultExportFilePath = appSettings.DefaultDestination ? String.Empty : appSettings.DestinationPath;

            if (string.IsNullOrWhiteSpace(defaultExportFilePath))
            {
                defaultExportFilePath = Path.GetDirectoryName(m_sourcePath);
            }

            string outputFileName;

            string sourceExt = Path.GetExtension(m_sourcePath);

            // Case-sensitive check: only an exact ".3D" extension gets the collision-avoiding
            // name. Any other source keeps its full name plus ".3D", e.g. "model.step" becomes
            // "model.step.3D".
            if (sourceExt != null && string.CompareOrdinal(sourceExt, ".3D") == 0)
            {
                outputFileName = GetNextFileName(Path.Combine(defaultExportFilePath, Path.GetFileName(m_sourcePath)));
            }
            else
            {
                outputFileName = Path.Combine(defaultExportFilePath,
                    String.Format("{0}.3D", Path.GetFileName(m_sourcePath)));
            }

            // Both action lists are emptied, then every enabled action that has a name and an
            // assembly path is added again.
            this.m_postPublishingActions.Clear();
            this.m_prePublishingActions.Clear();

            foreach (var actionData in appSettings.Actions)
            {
                if (actionData.IsEnabled && !string.IsNullOrWhiteSpace(actionData.ActionName) &&
                    !string.IsNullOrWhiteSpace(actionData.AssemblyPath))
                {
                    // Builds an extern element with a "when" attribute, holding an assembly
                    // element whose class attribute is the action name and whose text is the
                    // assembly path.
                    var assembly = new XElement(ns + "assembly",
                        new XAttribute("class", actionData.ActionName),
                        actionData.AssemblyPath);

                    var externSection = new XElement(ns + "extern",
                        assembly,
                        new XAttribute("when", actionData.ExecutionTimeString));

                    XElement optionSection = null;

                    // Only options with a non-blank Key are written, and the options element is
                    // created lazily, so an action without keyed options gets no options element
                    // at all.
                    foreach (var actionOption in actionData.ActionOptionsList)
                    {
                        if (!string.IsNullOrWhiteSpace(actionOption.Key))
                        {
                            if (optionSection == null)
                            {
                                optionSection = new XElement(ns + "options");
                            }

                            var option = new XElement(ns + "option", new XAttribute("name", actionOption.Name),
                                new XAttribute("displayName", actionOption.DisplayName),
                                new XAttribute("required", actionOption.IsRequired),
                                new XAttribute("description", actionOption.Description),
                                new XAttribute("key", actionOption.Key),
                                new XAttribute("type", actionOption.OptType),
                                new XAttribute("options", actionOption.DefaultOptions),
                                new XAttribute("defaultValue", actionOption.DefaultValue),
                                actionOption.Value);

                            optionSection.Add(option);
                        }
                    }

                    if (optionSection != null)
                    {
                        externSection.Add(optionSection);
                    }

                    // Each action is registered with the All_Data action type.
                    AddPublishingAction(externSection, ActionBase.Actiontype.All_Data);
                }
            }
            

            // Extra outputs go to OutputPath unless DefaultOutput is set, in which case they go to
            // the export folder.
            string destOutputPath = appSettings.DefaultOutput ? defaultExportFilePath : appSettings.OutputPath;

            // Image Output
            if (appSettings.ImageOutput)
            {
                var image = new ImageOutputData();
                image.OutputFormat = OutputType.Image;
                image.ImgType = appSettings.ImageType;
                image.ImageX = (int)appSettings.ImageX;
                image.ImageY = (int)appSettings.ImageY;

                // The image extension follows ImageType; a value outside these five cases leaves
                // OutputPath as ImageOutputData initialises it.
                switch (appSettings.ImageType)
                {
                    case Common.OutputFormatImage.bmp:
                        image.OutputPath = Path.Combine(destOutputPath,
                            String.Format("{0}.bmp", Path.GetFileName(m_sourcePath)));
                        break;
                    case Common.OutputFormatImage.jpeg:
                        image.OutputPath = Path.Combine(destOutputPath,
                            String.Format("{0}.jpg", Path.GetFileName(m_sourcePath)));
                        break;
                    case Common.OutputFormatImage.gif:
                        image.OutputPath = Path.Combine(destOutputPath,
                            String.Format("{0}.gif", Path.GetFileName(m_sourcePath)));
                        break;
                    case Common.OutputFormatImage.tiff:
                        image.OutputPath = Path.Combine(destOutputPath,
                            String.Format("{0}.tiff", Path.GetFileName(m_sourcePath)));
                        break;
                    case Common.OutputFormatImage.png:
                        image.OutputPath = Path.Combine(destOutputPath,
                            String.Format("{0}.png", Path.GetFileName(m_sourcePath)));
                        break;
                }

                m_output.Add(image);
            }

            // Assembly Output
            if (appSettings.AssemblyOutput)
            {
                // Each enabled output below is named after the full source file name plus a fixed
                // suffix, e.g. "model.step_assembly.xml".
                OutputOption assembly = new OutputOption();
                assembly.OutputFormat = OutputType.Assembly;
                assembly.OutputPath = Path.Combine(destOutputPath,
                    String.Format("{0}_assembly.xml", Path.GetFileName(m_sourcePath)));

                m_output.Add(assembly);
            }

            // Mesh Output
            if (appSettings.MeshOutput)
            {
                OutputOption mesh = new OutputOption();
                mesh.OutputFormat = OutputType.Mesh;
                mesh.OutputPath = Path.Combine(destOutputPath,
                    String.Format("{0}.3js", Path.GetFileName(m_sourcePath)));

                m_output.Add(mesh);
            }

            //Part List Output
            if (appSettings.PartListOutput)
            {
                OutputOption partlist = new OutputOption();
                partlist.OutputFormat = OutputType.Part;
                partlist.OutputPath = Path.Combine(destOutputPath,
                    String.Format("{0}_partlist.xml", Path.GetFileName(m_sourcePath)));
                m_output.Add(partlist);
            }

            // PMI Output
            if (appSettings.PmiOutput)
            {
                OutputOption pmi = new OutputOption();
                pmi.OutputFormat = OutputType.PMI;
                pmi.OutputPath = Path.Combine(destOutputPath,
                    String.Format("{0}_pmi.xml", Path.GetFileName(m_sourcePath)));
                m_output.Add(pmi);
            }

            if (appSettings.LayerOutput)
            {
                OutputOption layer = new OutputOption();
                layer.OutputFormat = OutputType.Layers;
                layer.OutputPath = Path.Combine(destOutputPath,
                    String.Format("{0}_layers.xml", Path.GetFileName(m_sourcePath)));
                m_output.Add(layer);
            }

            // setup job path
            m_destPath = Path.Combine(defaultExportFilePath, outputFileName);

            // The result XML sits beside the published file and shares its base name:
            // "model.step.3D" gives "model.step.xml".
            m_resultPath =
                Path.Combine(
                    defaultExportFilePath, string.Format("{0}.xml", Path.GetFileNameWithoutExtension(m_destPath)));

            // set up log path
            m_logSupport = appSettings.LogSupport;
            // When logging is off the log path is left empty, whatever LogPath holds.
            m_logPath = m_logSupport ? appSettings.LogPath : string.Empty;

            // setup max time
            m_maxTime = appSettings.MaxTimeAllow ? TimeSpan.FromSeconds((double)appSettings.MaxTime) : TimeSpan.Zero;

            // setup memory usage
            m_maxMem = appSettings.MaxMemoryAllow ? appSettings.MaxMemory : 0;

            // setup destination type
            m_destType = appSettings.DestType;

            // setup Path contains PublisherPublic.dll
            m_pubCorePath = String.IsNullOrEmpty(appSettings.PubCorePath)
                ? Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)
                : Path.GetDirectoryName(appSettings.PubCorePath);

            // setup client application information 
            m_clientCredentials.AppID = appSettings.ClientCredentials.AppID;
            m_clientCredentials.AppName = appSettings.ClientCredentials.AppName;

            // setup secret id
            m_secretId = appSettings.SecretID;

            // Seconds elapsed since a fixed reference instant, measured in local time; the cast to
            // long drops the fraction.
            var timestamp = DateTime.Now.Subtract(new DateTime(2000, 1, 1, 12, 0, 0)).TotalSeconds;

            m_clientCredentials.Timestamp = (long)timestamp;

            // Must come after AppID and Timestamp are assigned above, because the signature hashes
            // both of them together with the secret.
            m_clientCredentials.Signature = GenerateSignature(m_secretId);

            return m_clientCredentials.IsComplete;
        }
    }

    /// <summary>
    /// Sorts grid rows by the column a PropertyDescriptor names. Five columns are compared as long
    /// values read directly from DataGridPublishItem; any other column goes through the
    /// descriptor's GetValue.
    /// </summary>
    internal class PubListSortComparer<T> : IComparer<T>
    {
        #region Local Field

        private PropertyDescriptor m_PropDesc;

        private ListSortDirection m_Direction;

        #endregion Local Field        

        #region Constructor

        public PubListSortComparer(PropertyDescriptor propDesc, ListSortDirection direction)
        {
            m_PropDesc = propDesc;
            m_Direction = direction;
        }

        #endregion Constructor

        #region IComparer

        /// <summary>
        /// The named cases cast both arguments to DataGridPublishItem; time columns compare by
        /// Ticks, so earlier times sort first in ascending order.
        /// </summary>
        int IComparer<T>.Compare(T x, T y)
        {
            int result = 0;

            DataGridPublishItem publishItemX = x as DataGridPublishItem;
            
            DataGridPublishItem publishItemY = y as DataGridPublishItem;

            switch (m_PropDesc.Name)
            {
                case "ItemHandle" :                    
                    result = CompareNumbers(publishItemX.ItemHandle, publishItemY.ItemHandle, m_Direction);
                    break;
                case "GridOriginalSize":
                    result = CompareNumbers(publishItemX.SourceSize, publishItemY.SourceSize, m_Direction);
                    break;
                case "GridPublishedSize":
                    result = CompareNumbers(publishItemX.DestSize, publishItemY.DestSize, m_Direction);
                    break;
                case "GridStartTime":
                    result = CompareNumbers(publishItemX.StartPublishTime.Ticks, publishItemY.StartPublishTime.Ticks, m_Direction);
                    break;
                case "GridPublishedTime":
                    result = CompareNumbers(publishItemX.CompletePublishTime.Ticks, publishItemY.CompletePublishTime.Ticks, m_Direction);
                    break;
                default:
                    result = CompareValues(m_PropDesc.GetValue(x), m_PropDesc.GetValue(y), m_Direction);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Compare objects
        /// </summary>
        /// <param name="xValue">value to be compared</param>
        /// <param name="yValue">value to be compared</param>
        /// <param name="direction">sorting order descending|ascending</param>
        /// <returns>compared result</returns>
        private int CompareValues(object xValue, object yValue, ListSortDirection direction)
        {
            int result = 0;
            // Determine which is bigger
            if (xValue is IComparable)			// X.CompareTo(Y)
            {
                result = ((IComparable) xValue).CompareTo(yValue);
            }
            else if (yValue is IComparable)		// Y.CompareTo(X)
            {
                result = -((IComparable) yValue).CompareTo(xValue);
            }
            // can't compare, so use the Equals	
            else if (!xValue.Equals(yValue))
            {
                result = String.CompareOrdinal(xValue.ToString(), yValue.ToString());
            }

            if (direction == ListSortDirection.Ascending)
            {
                return result;
            }
            else
            {
                return result * -1;
            }
        }

        /// <summary>
        /// Compares two longs, negating the result for descending order: CompareNumbers(5, 9,
        /// Descending) gives -1 negated to 1, so 9 sorts before 5.
        /// </summary>
        private int CompareNumbers(long XVal, long YVal, ListSortDirection direction)
        {
            int result = XVal.CompareTo(YVal);

            if (direction == ListSortDirection.Ascending)
            {
                return result;
            }
            else
            {
                return result * -1;
            }
        }

        #endregion IComparer
    }
}
