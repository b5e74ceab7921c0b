// Stand-in for PubCore.exe, the maker's CAD converter, which is not rebuilt here.
// It takes the same command line and job XML, writes the destination .3D as a copy of the source's bytes
// and each requested output as a blank placeholder, reports progress and questions as message lines,
// logs, and writes the result file and exit code. It does no licence validation and runs no plugin.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using pellenix.licensing;
using pellenix.publisher.system;
using pellenix.publisher.system.exitCodeCollection;

namespace pellenix.publisher.pubcore
{
    internal static class Program
    {
        private static readonly XNamespace Ns = PublishingJob.Namespace;
        private static string s_logPath;

        private static int Main(string[] args)
        {
            string jobFile = null, resultFile = null;
            bool verbose = false;
            for (int i = 0; i < args.Length; i++)
            {
                bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("-");
                switch (args[i])
                {
                    case "-job": jobFile = hasValue ? args[++i] : null; break;
                    case "-res": resultFile = hasValue ? args[++i] : null; break;
                    case "-log":
                        s_logPath = hasValue ? args[++i] : Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Actify\Logs\PubCoreLogs.txt";
                        break;
                    case "-verbose": verbose = true; break;
                }
            }
            if (jobFile == null || resultFile == null)
            {
                Console.Error.WriteLine("Usage: PubCore -job <file> -res <file> [-log [<file>]] [-verbose]");
                return (int)ErrorsAndWarnings.ErrorParameters;
            }

            var job = new JobFile(XDocument.Load(jobFile).Root);
            var result = new PublishingResult(job);
            ErrorsAndWarnings code = Publish(job, verbose, result);
            result.FinalizReport();
            result.XML.Save(resultFile);
            Log("Finished with exit code {0}", code);
            return (int)code;
        }

        private static ErrorsAndWarnings Publish(JobFile job, bool verbose, PublishingResult result)
        {
            Log("Job: source [{0}], destination [{1}], time limit {2} s, memory limit {3} MB", job.Source, job.Destination,
                job.Limits.Attribute("time").Value, job.Limits.Attribute("memory").Value);
            if (!File.Exists(job.Source) || !job.Credentials.IsComplete)
            {
                return Fail(result, ErrorsAndWarnings.ErrorParameters,
                    File.Exists(job.Source) ? "Client credentials are incomplete" : string.Format("Source [{0}] not found", job.Source));
            }
            if (File.Exists(job.Destination) && verbose)
            {
                Console.WriteLine(new CoreMessage(CoreMessageType.ASK, 1, CoreMessageVerbs.NO,
                    string.Format("The destination [{0}] exists. Overwrite it?", job.Destination)));
                CoreMessage reply = CoreMessage.Parse(Console.ReadLine());
                if (reply == null || reply.MessageType != CoreMessageType.REPLY || reply.Verb != CoreMessageVerbs.YES)
                {
                    return Fail(result, ErrorsAndWarnings.ErrorDestination, string.Format("The destination [{0}] was not overwritten", job.Destination));
                }
            }

            var code = ErrorsAndWarnings.None;
            foreach (XElement action in job.Actions)
            {
                XElement assembly = action.Element(Ns + "assembly");
                string message = string.Format("Action {0} ({1}, {2}) not run", (string)assembly.Attribute("class"), assembly.Value, (string)action.Attribute("when"));
                Log(message);
                result.AddEvent(PublishingResult.EventType.WARNING, PublishingResult.EventSource.PubCore, ErrorsAndWarnings.WarningActionNotRun, message);
                code |= ErrorsAndWarnings.WarningActionNotRun;
            }

            List<XElement> outputs = job.Outputs.ToList();
            try
            {
                Progress(0);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(job.Destination)));
                File.Copy(job.Source, job.Destination, true);
                Log("Wrote [{0}]", job.Destination);
                for (int i = 0; i < outputs.Count; i++)
                {
                    Progress((i + 1.0) / (outputs.Count + 1));
                    WriteOutput(outputs[i], job.Source);
                }
                Progress(1);
            }
            catch (Exception ex)
            {
                return Fail(result, ErrorsAndWarnings.ErrorDestination, ex.Message);
            }
            return code;
        }

        /// <summary>
        /// Writes a blank placeholder for one requested output
        /// </summary>
        private static void WriteOutput(XElement output, string source)
        {
            string path = output.Value;
            string format = (string)output.Attribute("format");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            if (output.Name.LocalName == "image")
            {
                using (var image = new Bitmap((int)output.Attribute("width"), (int)output.Attribute("height")))
                {
                    using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.White);
                    ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.MimeType == format);
                    image.Save(path, codec, null);
                }
            }
            else if (format == "xml")
            {
                new XElement(Ns + output.Name.LocalName, new XAttribute("source", source)).Save(path);
            }
            else
            {
                File.WriteAllText(path, string.Format("{{\"metadata\":{{\"source\":\"{0}\"}}}}", Path.GetFileName(source)));
            }
            Log("Wrote {0} [{1}]", output.Name.LocalName, path);
        }

        private static ErrorsAndWarnings Fail(PublishingResult result, ErrorsAndWarnings code, string message)
        {
            Log(message);
            result.AddEvent(PublishingResult.EventType.FAILURE, PublishingResult.EventSource.PubCore, code, message);
            return code;
        }

        /// <summary>
        /// Reports progress, then pauses a moment as a conversion step would take
        /// </summary>
        private static void Progress(double share)
        {
            Console.WriteLine(new CoreMessage(CoreMessageType.PROGRESS, 0, CoreMessageVerbs.ON, share.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
            System.Threading.Thread.Sleep(300);
        }

        private static void Log(string format, params object[] args)
        {
            if (s_logPath == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(s_logPath)));
            File.AppendAllText(s_logPath, string.Format("{0:s} {1}{2}", DateTime.Now, string.Format(format, args), Environment.NewLine));
        }

        /// <summary>
        /// The job description PubCore was given
        /// </summary>
        private class JobFile : PublishingJob
        {
            private readonly XElement m_job;

            public JobFile(XElement job)
            {
                m_job = job;
                m_sourcePath = (string)job.Element(Ns + "source");
                m_destPath = (string)job.Element(Ns + "destination");
                XElement credentials = job.Element(Ns + "credentials");
                Credentials = new Credentials
                {
                    AppID = new Guid((string)credentials.Attribute("id")),
                    AppName = (string)credentials.Attribute("name"),
                    Timestamp = (long)credentials.Attribute("timestamp"),
                    Signature = (string)credentials.Attribute("signature")
                };
            }

            public string Destination
            {
                get { return m_destPath; }
            }

            public Credentials Credentials { get; private set; }

            public XElement Limits
            {
                get { return m_job.Element(Ns + "limits"); }
            }

            public IEnumerable<XElement> Actions
            {
                get { return m_job.Elements(Ns + "prePublishing").Concat(m_job.Elements(Ns + "postPublishing")).Elements(Ns + "extern"); }
            }

            public IEnumerable<XElement> Outputs
            {
                get { return m_job.Elements(Ns + "output").Elements(); }
            }
        }
    }
}
