// Replacement of the maker's PublisherPublic library: the credentials a client application sends with a job.
using System;

namespace pellenix.licensing
{
    public class Credentials
    {
        protected Guid m_id = Guid.Empty;
        protected string m_name = string.Empty;

        public Guid AppID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public string AppName
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Seconds since 2000-01-01 12:00 at which the signature was made.
        /// </summary>
        public long Timestamp { get; set; }

        public string Signature { get; set; }

        /// <summary>
        /// True when every part of the credentials is given.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                return m_id != Guid.Empty && !string.IsNullOrWhiteSpace(m_name) &&
                       Timestamp > 0 && !string.IsNullOrEmpty(Signature);
            }
        }
    }
}
