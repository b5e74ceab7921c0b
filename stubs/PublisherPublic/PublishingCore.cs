// Replacement of the maker's PublisherPublic library: runs PubCore.exe for one job and relays its messages.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using pellenix.publisher.system.exitCodeCollection;

namespace pellenix.publisher.system
{
    public delegate void MessageArrivedHandler(object sender, CoreMessage message);

    public delegate void PubCoreCompleteHandler(PublishingCore sender, PublishingResult result);

    public class PublishingCore : IDisposable
    {
        private readonly List<string> m_options = new List<string>();
        private string m_jobFile = string.Empty;
        private bool m_verbose;
        private Process m_process;

        public event MessageArrivedHandler MessageArrived;
        public event PubCoreCompleteHandler PubCoreComplete;

        public string ResultXMLPath { get; set; }

        /// <summary>
        /// Folder that holds PubCore.exe
        /// </summary>
        public string PubCorePath { get; set; }

        /// <summary>
        /// Delete the job description file when PubCore is done
        /// </summary>
        public bool RemoveJobFiles { get; set; }

        public ProcessWindowStyle CustomWindowStyle { get; set; }

        public ExitCode PubCoreExitCode { get; private set; }

        public void SetJob(string jobFile)
        {
            m_jobFile = jobFile;
        }

        public void SetOption(string option)
        {
            m_options.Add(option);
        }

        public void SetVerbose(bool verbose)
        {
            m_verbose = verbose;
        }

        /// <summary>
        /// Starts PubCore; false if it can't be started.
        /// </summary>
        public bool Start()
        {
            var info = new ProcessStartInfo(Path.Combine(PubCorePath ?? string.Empty, "PubCore.exe"),
                string.Format("-job \"{0}\" -res \"{1}\" {2}{3}", m_jobFile, ResultXMLPath, string.Join(" ", m_options), m_verbose ? " -verbose" : string.Empty))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
                WindowStyle = CustomWindowStyle
            };
            try
            {
                m_process = Process.Start(info);
            }
            catch (Exception)
            {
                return false;
            }
            new Thread(ReadMessages) { IsBackground = true }.Start();
            return true;
        }

        public void SendMessage(CoreMessage message)
        {
            m_process.StandardInput.WriteLine(message.ToString());
            m_process.StandardInput.Flush();
        }

        public void Dispose()
        {
            if (m_process != null) m_process.Dispose();
        }

        private void ReadMessages()
        {
            string line;
            while ((line = m_process.StandardOutput.ReadLine()) != null)
            {
                CoreMessage message = CoreMessage.Parse(line);
                if (message != null && MessageArrived != null) MessageArrived(this, message);
            }
            m_process.WaitForExit();

            PubCoreExitCode = new ExitCode();
            PubCoreExitCode.SetCode((ErrorsAndWarnings)m_process.ExitCode);
            if (RemoveJobFiles) File.Delete(m_jobFile);

            PublishingResult result = PublishingResult.Read(ResultXMLPath);
            if (PubCoreComplete != null) PubCoreComplete(this, result);
        }
    }
}
