// Replacement of the maker's PublisherPublic library: a publishing job and its description XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using pellenix.licensing;

namespace pellenix.publisher.system
{
    public class PublishingJob
    {
        public static readonly XNamespace Namespace = "http://www.pellenix.com/namespaces/pubcore";

        protected internal Credentials m_clientCredentials = new Credentials();
        protected internal string m_jobDescXmlFile = string.Empty;
        protected internal string m_sourcePath = string.Empty;
        protected internal string m_resultPath = string.Empty;
        protected internal string m_destPath = string.Empty;
        protected internal string m_lastErrMsg = string.Empty;
        protected internal bool m_logSupport;
        protected internal string m_logPath = string.Empty;
        protected internal TimeSpan m_maxTime = TimeSpan.Zero;
        protected internal long m_maxMem;
        protected internal Enum m_destType;
        protected internal List<XElement> m_prePublishingActions = new List<XElement>();
        protected internal List<XElement> m_postPublishingActions = new List<XElement>();

        public string Source
        {
            get { return m_sourcePath; }
        }

        public string Result
        {
            get { return m_resultPath; }
        }

        public string LogPath
        {
            get { return m_logPath; }
            set { m_logPath = value; }
        }

        public bool LogSupport
        {
            get { return m_logSupport; }
        }

        public string LastErrorMessage
        {
            get { return m_lastErrMsg; }
            set { m_lastErrMsg = value; }
        }

        /// <summary>
        /// Adds an action element; its "when" attribute tells whether it runs before, after or around publishing.
        /// </summary>
        public void AddPublishingAction(XElement action, ActionBase.Actiontype type)
        {
            var when = (string)action.Attribute("when");
            if (when != "PostPublishing") m_prePublishingActions.Add(action);
            if (when != "PrePublishing") m_postPublishingActions.Add(action);
        }

        /// <summary>
        /// The job description built from the job's fields.
        /// </summary>
        public XDocument XML
        {
            get
            {
                XNamespace ns = Namespace;
                return new XDocument(new XElement(ns + "job",
                    new XElement(ns + "source", m_sourcePath),
                    new XElement(ns + "destination", new XAttribute("type", Convert.ToString(m_destType)), m_destPath),
                    new XElement(ns + "result", m_resultPath),
                    new XElement(ns + "log", new XAttribute("enabled", m_logSupport), m_logPath),
                    new XElement(ns + "limits", new XAttribute("time", (long)m_maxTime.TotalSeconds), new XAttribute("memory", m_maxMem)),
                    new XElement(ns + "credentials",
                        new XAttribute("id", m_clientCredentials.AppID),
                        new XAttribute("name", m_clientCredentials.AppName ?? string.Empty),
                        new XAttribute("timestamp", m_clientCredentials.Timestamp),
                        new XAttribute("signature", m_clientCredentials.Signature ?? string.Empty)),
                    new XElement(ns + "prePublishing", m_prePublishingActions.Select(a => new XElement(a))),
                    new XElement(ns + "postPublishing", m_postPublishingActions.Select(a => new XElement(a)))));
            }
        }
    }
}
