/*
 * Holds one row of a publish-job grid: the raw job state and a set of Grid-prefixed read-only
 * strings formatted for display. The constructor builds a waiting job from a file and the import
 * parameters in the settings. It also records the file length and the time the item was added.
 * Other code updates status, times, sizes and progress through the plain setters. Each display
 * property shows "-" when its data is missing or not meaningful yet: no job, a size of zero or
 * less, no start time, or a status other than complete.
 */
using System;
using System.IO;
using pellenix.publisher.system.exitCodeCollection;

namespace pellenix.centro.core.client.source.common
{
    public class DataGridPublishItem
    {
        #region Constants
        /// <summary>
        /// Placeholder returned by the display properties when there is nothing to show.
        /// </summary>
        private const string EmptyValue = "-";
        #endregion

        #region Public Properties
        /// <remarks>
        /// This is done because when the DataGridProgressCell has the formatted value called, it casts to int, and if it's null, doesn't get to draw
        /// </remarks>
        public int GridProgress
        {
            get
            {
                return this.m_progress;
            }
            set
            {
                this.m_progress = value;
            }
        }

        public string GridFileName
        {
            get
            {
                // The grid may read this before a job is attached, so a null job shows the
                // placeholder.
                if (this.m_publishJob == null)
                {
                    return DataGridPublishItem.EmptyValue;
                }
                // Only the file name part of the job's source path is shown.
                return Path.GetFileName(this.m_publishJob.Source);
            }
        }

        public string GridOriginalSize
        {
            get
            {
                // A size of zero or less shows "-" rather than "0 Bytes", so FormatFileSize is
                // only reached with positive sizes.
                if (this.m_sourceSize <= 0)
                {
                    return DataGridPublishItem.EmptyValue;
                }
                return this.FormatFileSize(m_sourceSize);
            }
        }


        public string GridPublishedSize
        {
            get
            {
                if (this.m_destSize <= 0)
                {
                    return DataGridPublishItem.EmptyValue;
                }
                return this.FormatFileSize(m_destSize);
            }
        }

        public string GridStartTime
        {
            get
            {
                // DateTime.MinValue, the default for an unset field, means the start time was
                // never set. Any real value is shown converted to local time in the general "G"
                // pattern.
                if (this.m_startPublishTime > DateTime.MinValue)
                {
                    return this.m_startPublishTime.ToLocalTime().ToString("G");
                }
                return DataGridPublishItem.EmptyValue;
            }
        }


        public string GridPublishedTime
        {
            get
            {
                // An elapsed time is shown only for completed items. The Hours, Minutes and
                // Seconds components are used, so whole days do not appear.
                if (this.m_itemStatus == pellenix.centro.core.client.Common.PublishStatusEnum.StatusCompletePublishing)
                {
                    // Seconds always appear as two digits. Minutes and hours are each prepended
                    // only when they are non-zero: 1h 0m 5s gives "01h 05s", and 2m 7s gives "02m
                    // 07s".
                    string PublishedTime = String.Format("{0:00}s", m_completePublishTime.Seconds);

                    if (m_completePublishTime.Minutes > 0)
                    {
                        PublishedTime = String.Format("{1:00}m {0}", PublishedTime, m_completePublishTime.Minutes);
                    }

                    if (m_completePublishTime.Hours > 0)
                    {
                        PublishedTime = String.Format("{1:00}h {0}", PublishedTime, m_completePublishTime.Hours);
                    }
                    return PublishedTime;
                }
                return DataGridPublishItem.EmptyValue;
            }
        }
        #endregion

        #region Member Data
        private string m_commandLine = string.Empty;
        private TimeSpan m_completePublishTime = TimeSpan.Zero;
        public DateTime AddedToListTime
        {
            get { return m_addedToListTime; }
            set { m_addedToListTime = value; }
        }
        public string ErrorDescription
        {
            get { return m_errorDescription; }
            set { m_errorDescription = value; }
        }
        public ExitCode ProcessExitCode
        {
            get { return m_processExitCode; }
            set { m_processExitCode = value; }
        }
        /// <summary>
        /// Starts as a new ExitCode, so ProcessExitCode is not null before a process result is
        /// stored.
        /// </summary>
        private ExitCode m_processExitCode = new ExitCode();
        private string m_errorDescription = string.Empty;
        #endregion
        #region member classes
        public string CommandArgs
        {
            get
            {
                return this.m_commandLine;
            }
            set
            {
                this.m_commandLine = value;
            }
        }

        public pellenix.centro.core.client.Common.PublishStatusEnum ItemStatus
        {
            get
            {
                return this.m_itemStatus;
            }
            set
            {
                this.m_itemStatus = value;
            }
        }
        
        public long ItemHandle
        {
            get
            {
                return this.m_itemHandle;
            }
            set
            {
                this.m_itemHandle = value;
            }
        }

        public PublishJob PublishJob
        {
            get
            {
                return this.m_publishJob;
            }
            set
            {
                this.m_publishJob = value;
            }
        }

        public DateTime StartPublishTime
        {
            get
            {
                return this.m_startPublishTime;
            }
            set
            {
                this.m_startPublishTime = value;
            }
        }

        public TimeSpan CompletePublishTime
        {
            get
            {
                return this.m_completePublishTime;
            }
            set
            {
                this.m_completePublishTime = value;
            }
        }
        #endregion

        public long SourceSize
        {
            get
            {
                return this.m_sourceSize;
            }
            set
            {
                this.m_sourceSize = value;
            }
        }

     

        public long DestSize
        {
            get
            {
                return this.m_destSize;
            }
            set
            {
                this.m_destSize = value;
            }
        }


        #region Member Data

        private PublishJob m_publishJob;

        private pellenix.centro.core.client.Common.PublishStatusEnum m_itemStatus;
        private long m_itemHandle;
        private DateTime m_startPublishTime;
        private DateTime m_addedToListTime;
        private long m_sourceSize;
        private long m_destSize;
        private int m_progress;
        #endregion

        #region Public methods
        /// <summary>
        /// create an item waiting to be published
        /// </summary>
        public DataGridPublishItem(FileInfo fileInfo, AppSettings appSettings, long maxId)
        {
            // The handle is one more than the largest id the caller passes in. The caller must
            // supply the current maximum to keep handles distinct.
            this.m_itemHandle = maxId + 1;
            this.m_itemStatus = pellenix.centro.core.client.Common.PublishStatusEnum.StatusWaitingForPublish;
            // The job is created from the file's full path and the import parameters held in the
            // settings.
            this.m_publishJob = new PublishJob(fileInfo.FullName, appSettings.ImportParam);
            // The source size is taken from the file when the item is added. FileInfo.Length fails
            // if the file no longer exists.
            this.m_sourceSize = fileInfo.Length;
            this.m_destSize = 0;
            // Added time is local time, unlike the start time, which the display property converts
            // with ToLocalTime.
            this.m_addedToListTime = DateTime.Now;
        }
        #endregion


        private string FormatFileSize(long bytes)
        {
            string[] Suffix = { "GB", "MB", "KB", "Bytes" };
            // Starts at 1024^3 (1073741824) to match "GB", then drops by 1024 for each smaller
            // suffix, ending at 1 for "Bytes".
            long n = (long)Math.Pow(1024, (Suffix.Length - 1));

            foreach (string s in Suffix)
            {
                if (bytes >= n)
                {
                    // The first unit the size reaches wins, and "##.##" drops trailing zeros. 1536
                    // gives "1.5 KB", 2048 gives "2 KB", 500 gives "500 Bytes", and 2 TB stays
                    // "2048 GB".
                    return String.Format("{0:##.##} {1}", decimal.Divide(bytes, n), s);
                }
                n /= 1024;
            }

            // Reached only for sizes below 1.
            return "0 Bytes";
        }
    }
}
