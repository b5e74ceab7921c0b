// Replacement of the maker's PublisherPublic library: the result report of one publishing job.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using pellenix.publisher.system.exitCodeCollection;

namespace pellenix.publisher.system
{
    public class PublishingResult
    {
        public enum EventType { FAILURE, WARNING }

        public enum EventSource { PublishingPerl, PubCore }

        private static readonly XNamespace Ns = PublishingJob.Namespace;
        private readonly XElement m_events = new XElement(Ns + "events");
        private readonly string m_source;
        private readonly string m_destination;
        private readonly DateTime m_start;
        private long m_seconds;
        private long m_destinationBytes;

        public PublishingResult(PublishingJob job)
        {
            m_source = job.m_sourcePath;
            m_destination = job.m_destPath;
            m_start = DateTime.Now;
        }

        private PublishingResult(XElement root)
        {
            m_source = (string)root.Element(Ns + "source");
            m_destination = (string)root.Element(Ns + "destination");
            m_destinationBytes = (long)root.Element(Ns + "destination").Attribute("size");
            m_start = (DateTime)root.Element(Ns + "start");
            m_seconds = (long)root.Element(Ns + "time");
            m_events.Add(root.Element(Ns + "events").Elements());
        }

        /// <summary>
        /// Reads back the result file PubCore wrote; a failure where there is none.
        /// </summary>
        public static PublishingResult Read(string resultFile)
        {
            try
            {
                return new PublishingResult(XDocument.Load(resultFile).Root);
            }
            catch (Exception ex)
            {
                var result = new PublishingResult(new PublishingJob());
                result.AddEvent(EventType.FAILURE, EventSource.PubCore, ErrorsAndWarnings.Unspecified,
                    string.Format("No publishing result in [{0}]: {1}", resultFile, ex.Message));
                result.FinalizReport();
                return result;
            }
        }

        public void AddEvent(EventType type, EventSource source, ErrorsAndWarnings code, string message)
        {
            m_events.Add(new XElement(Ns + "event", new XAttribute("type", type), new XAttribute("source", source),
                new XAttribute("code", code), message ?? string.Empty));
        }

        /// <summary>
        /// Takes the publishing time and the size of the destination.
        /// </summary>
        public void FinalizReport()
        {
            m_seconds = (long)(DateTime.Now - m_start).TotalSeconds;
            m_destinationBytes = File.Exists(m_destination) ? new FileInfo(m_destination).Length : 0;
        }

        /// <summary>
        /// True when no failure was reported.
        /// </summary>
        public bool Result
        {
            get { return !Failures.Any(); }
        }

        /// <summary>
        /// Publishing time in whole seconds.
        /// </summary>
        public string ConvertionTime
        {
            get { return m_seconds.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Size of the destination in MB.
        /// </summary>
        public double DestinationSize
        {
            get { return m_destinationBytes / (1024.0 * 1024.0); }
        }

        public string ErrorDescription
        {
            get { return string.Join(Environment.NewLine, Failures.Select(e => ExitCode.Describe((ErrorsAndWarnings)Enum.Parse(typeof(ErrorsAndWarnings), (string)e.Attribute("code")))).Distinct()); }
        }

        public string ErrorDetails
        {
            get { return string.Join(Environment.NewLine, Failures.Select(e => e.Value).Where(v => v.Length > 0)); }
        }

        public XDocument XML
        {
            get
            {
                return new XDocument(new XElement(Ns + "result",
                    new XElement(Ns + "source", m_source),
                    new XElement(Ns + "destination", new XAttribute("size", m_destinationBytes), m_destination),
                    new XElement(Ns + "start", m_start),
                    new XElement(Ns + "time", m_seconds),
                    new XElement(Ns + "status", Result ? "success" : "failure"),
                    new XElement(m_events)));
            }
        }

        private IEnumerable<XElement> Failures
        {
            get { return m_events.Elements().Where(e => (string)e.Attribute("type") == EventType.FAILURE.ToString()); }
        }
    }
}
