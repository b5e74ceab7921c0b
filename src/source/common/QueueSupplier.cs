using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using pellenix.publisher.system;
using System.Windows.Forms;

using pellenix.publisher.system.exitCodeCollection;


namespace pellenix.centro.core.client.source.common
{
	/// <summary>
	/// Queue of publish requests keyed by ItemHandle. A background thread starts PublishingCore
	/// processes up to the concurrency limit. Start, progress and completion are relayed to
	/// listeners, marshalled through SynchronizingObject when one is set.
	/// </summary>
	public class QueueSupplier : IDisposable
	{
		#region Fields

		private ImportParameters m_impSettings = new ImportParameters(); // Publishing related parameters

		/// <summary>
		/// This value stores queued items for publishing
		/// </summary>
		private ConcurrentDictionary<long, DataGridPublishItem> m_submittedRequests =
			new ConcurrentDictionary<long, DataGridPublishItem>();

		/// <summary>
		/// Stores processing items
		/// </summary>
		private ConcurrentDictionary<int, long> m_processDictionary = new ConcurrentDictionary<int, long>();

		/// <summary>
		/// Handles monitoring of publishing process
		/// </summary>
		private bool m_runJobMonitor;

		/// <summary>
		/// Publishing supervision thread
		/// </summary>
		private System.Threading.Thread m_queueMonitorThreadHandle = null;

		/// <summary>
		/// Publishing synchronization context object
		/// </summary>
		private ISynchronizeInvoke m_synchronizingObject = null;
		#endregion

		#region Events

		/// <summary>
		/// Event is called when publishing is started
		/// </summary>
		public event OnPublishStart PublishStart;

		/// <summary>
		/// Event is called when publishing process is complete
		/// </summary>
		public event OnPublishComplete PublishComplete;

		/// <summary>
		/// Event is called when publishing process progress is updated
		/// </summary>
		public event OnProgressUpdate UpdateProgress;

		#endregion

		#region Properties

		/// <summary>
		/// Gets size of the queue
		/// </summary>
		public int CountQueue
		{
			get { return m_submittedRequests.Count; }
		}

		/// <summary>
		/// Context of the thread for multithreaded app
		/// </summary>
		public ISynchronizeInvoke SynchronizingObject
		{
			get { return m_synchronizingObject; }
			set { m_synchronizingObject = value; }
		}

		/// <summary>
		/// Gets the queue of publishing items
		/// </summary>
		public ConcurrentDictionary<long, DataGridPublishItem> SubmittedRequests
		{
			get { return m_submittedRequests; }
			set { m_submittedRequests = value; }
		}

		/// <summary>
		/// Publishing parameters are read and applied from external source
		/// </summary>
		public ImportParameters ImpSettings
		{
			get { return m_impSettings; }
			set { m_impSettings = value; }
		}

		public enum RequestStatus { InQueue = 0, InProgress, Complete, ToDelete };
		#endregion


		/// <summary>
		/// Initializes a new instance of the QueueSupplier class, start monitoring
		/// </summary>
		public QueueSupplier()
		{
			// Starting Job Supervision Thread
			if (!m_runJobMonitor)
			{
				Console.Out.WriteLine("Start Job Monitor");
				// The flag is set before Start, so the monitor loop's first check sees true. A
				// Thread is a foreground thread by default, so the instance must be disposed for
				// the process to exit.
				m_runJobMonitor = true;
				m_queueMonitorThreadHandle = new System.Threading.Thread(JobMonitor);
				m_queueMonitorThreadHandle.Start();
			}
		}


		/// <summary>
		/// Called when querry gets deleted, cleanup all submitted requests
		/// </summary>
		public void Dispose()
		{
			// Clearing the flag first lets JobMonitor leave its loop after its current one-second
			// sleep. Join waits up to 5 s before aborting. Exceptions from either call are
			// swallowed.
			m_runJobMonitor = false;
			try
			{
				if (m_queueMonitorThreadHandle != null)
				{
					m_queueMonitorThreadHandle.Join(5000);
					if (m_queueMonitorThreadHandle.IsAlive) m_queueMonitorThreadHandle.Abort();
				}
			}
			catch{}

			// ConcurrentDictionary.Values returns a snapshot, so removing entries here does not
			// disturb the loop. Each removal also deletes the item's job XML.
			foreach (DataGridPublishItem itm in m_submittedRequests.Values)
			{
				this.RemoveRequest(itm);
			}
		}


		/// <summary>
		/// Add publishing request to queue, user is responsible
		/// for populating all queried properties
		/// </summary>
		/// <param name="item">Publishing properties</param>
		public bool AddRequest(DataGridPublishItem item)
		{
			// The status is set even when the handle is already queued. In that case the queued
			// entry keeps its original item object.
			item.ItemStatus = Common.PublishStatusEnum.StatusAddedToQueue;

			// there should be a strong guaranty in the item already added to request queue
			if (!m_submittedRequests.Keys.Contains(item.ItemHandle))
			{
				// TryAdd fails only while the key is present, so this waits until that entry has
				// been removed.
				while (!m_submittedRequests.TryAdd(item.ItemHandle, item))
				{
					// Lets take it easy
					System.Threading.Thread.Sleep(100);
				}
			}

			// Starting Job Supervision Thread
			if (!m_runJobMonitor)
			{
				// Restarts monitoring if Dispose stopped it earlier.
				Console.Out.WriteLine("Start Job Monitor");
				m_runJobMonitor = true;
				m_queueMonitorThreadHandle = new System.Threading.Thread(JobMonitor);
				m_queueMonitorThreadHandle.Start();
			}

			return true;
		}


		/// <summary>
		/// Remove publishing request from queue and clean relevant resources
		/// </summary>
		/// <param name="item">Item to be removed</param>
		public bool RemoveRequest(DataGridPublishItem item)
		{
			if(m_submittedRequests.ContainsKey(item.ItemHandle))
			{
				DataGridPublishItem itm;
				// The loop ends once this call or another thread has removed the entry.
				while(!m_submittedRequests.TryRemove(item.ItemHandle, out itm) && m_submittedRequests.ContainsKey(item.ItemHandle))
				{
					Thread.Sleep(100);
				}
			}

			// remove temprary job file
			try
			{
				// Runs whether or not the item was queued. Delete errors are ignored.
				if (System.IO.File.Exists(item.PublishJob.JobDescXmlFile))
				{
					System.IO.File.Delete(item.PublishJob.JobDescXmlFile);
				}
			}
			catch (Exception)
			{
				
			}

			return true;
		}

		/// <summary>
		/// Called when publishing request gets initiated, registers impotrant details
		/// </summary>
		/// <param name="itemId">Identifies which grid row return returns reusult from</param>
		/// <param name="itemCommandArgs">Arguments pased for publishing</param>
		protected void SignalRequestInProgress(long itemId, string itemCommandArgs)
		{
			// Make sure if accessible from other thread
			if ((SynchronizingObject != null) && (SynchronizingObject.InvokeRequired))
			{
				// BeginInvoke returns at once and the handler runs later on the UI thread. The
				// direct call in the other branch requires at least one subscriber.
				SynchronizingObject.BeginInvoke(PublishStart, new object[] {this, itemId, itemCommandArgs});
			}
			else
			{
				PublishStart(this, itemId, itemCommandArgs);
			}
		}

		/// <summary>
		/// Called when publishing request is resolved
		/// </summary>
		/// <param name="itemId">Identifies publishing request</param>
		/// <param name="result">Result of publishing process</param>
		/// <param name="exitCode">Notification error code</param>
		protected void SignalRequestComplete(long itemId, PublishingResult result, ExitCode exitCode)
		{
			// Make sure if accessible from other thread
			if ((SynchronizingObject != null) && (SynchronizingObject.InvokeRequired))
			{
				SynchronizingObject.BeginInvoke(PublishComplete, new object[] { this, itemId, result, exitCode });
			}
			else
			{
				PublishComplete(this, itemId, result, exitCode);
			}
		}

		/// <summary>
		/// Signals progress event to GUI
		/// </summary>
		/// <param name="itemId"></param>
		/// <param name="progress"></param>
		protected void SignalProgressUpdate(long itemId, int progress)
		{
			// Make sure if accessible from other thread
			if ((SynchronizingObject != null) && (SynchronizingObject.InvokeRequired))
			{
				SynchronizingObject.BeginInvoke(UpdateProgress, new object[] { this, itemId, progress });
			}
			else
			{
				UpdateProgress(this, itemId, progress);
			}
		}

		/// <summary>
		/// Handles queued publishing requests
		/// </summary>
		protected void JobMonitor()
		{
			// Polls about once per second. Keys is a snapshot, so items added during a pass are
			// handled on the next pass.
			while (m_runJobMonitor)
			{
				// we loop through the queue to take care pers. if one or more in pending state
				foreach (long key in m_submittedRequests.Keys)
				{
					// it is possible that element was removed from the queue
					DataGridPublishItem item;
					if (!m_submittedRequests.TryGetValue(key, out item)) continue;

					// if the request is pending we take care about
					if (item.ItemStatus == Common.PublishStatusEnum.StatusAddedToQueue)
					{
						// start publishing only "x" number of requests at a time
						if (m_processDictionary.Count < (m_impSettings.ConcurrentAllow ? m_impSettings.ConcurrentValue : 1))
						{
							// Cleared so UpdatePublishingData can append only this attempt's
							// messages.
							item.PublishJob.LastErrorMessage = string.Empty;

							// Before we start, handle all precautions for valid submit
							if (!UpdatePublishingData(ref item))
							{
								// StopPublishing reports the failure and removes the item. The
								// break ends this pass, and remaining items wait for the next one.
								StopPublishing(item.ItemHandle, ErrorsAndWarnings.ErrorParameters);
								break;
							}

							// It is time to start new instance							
							pellenix.publisher.system.PublishingCore lpubCore = new PublishingCore();
							lpubCore.SetJob(item.PublishJob.JobDescXmlFile);
							if (item.PublishJob.LogSupport)
							{
								// we add logging
								lpubCore.SetOption(String.Format("-log {0}", item.PublishJob.LogPath));
							}

							lpubCore.ResultXMLPath = item.PublishJob.Result;
							lpubCore.PubCorePath = item.PublishJob.PubCorePath;
							lpubCore.SetVerbose(true);
							// The job XML is kept after the run; RemoveRequest deletes it.
							lpubCore.RemoveJobFiles = false;
							lpubCore.CustomWindowStyle = ProcessWindowStyle.Hidden;

							// Handlers are attached before Start, so early messages or completion
							// are not missed.
							lpubCore.PubCoreComplete += PublishCompleted;
							lpubCore.MessageArrived += MessageArrived;

							if (lpubCore.Start())
							{
								// The core's hash code links it back to the item. If completion
								// fires before this line, PublishCompleted keeps retrying until
								// the entry appears.
								m_processDictionary.TryAdd(lpubCore.GetHashCode(), key);

								SignalRequestInProgress(key, item.CommandArgs);

								item.ItemStatus = Common.PublishStatusEnum.StatusPublishingInProcess;
								m_submittedRequests[key] = item;
							}
							else
							{
								// On a failed start, the handlers are detached before Dispose so
								// this core raises no further callbacks.
								item.ItemStatus = Common.PublishStatusEnum.StatusFailPublishing;
								lpubCore.PubCoreComplete -= PublishCompleted;
								lpubCore.MessageArrived -= MessageArrived;
								StopPublishing(item.ItemHandle, ErrorsAndWarnings.Unspecified);
								lpubCore.Dispose();
							}
						}
					}
				}

				System.Threading.Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Receives publishing core message
		/// </summary>
		/// <param name="sender">Publishing core</param>
		/// <param name="message">Core message</param>
		protected void MessageArrived(object sender, CoreMessage message)
		{
			PublishingCore pubCore = sender as PublishingCore;
			if (pubCore == null) return;

			switch (message.MessageType)
			{
				case CoreMessageType.ASK:	// command is asking question					

					pellenix.publisher.system.CoreMessage backMessage;
					// Shows a modal Yes/No box on the thread that raised the event and waits for
					// the answer. The reply echoes QueryId so the core can match it to the
					// question.
					System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(
						message.Parameters,
						"PubCore Question",
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Question);

					if (result == DialogResult.Yes)
					{
						backMessage = new pellenix.publisher.system.CoreMessage(CoreMessageType.REPLY, message.QueryId, CoreMessageVerbs.YES, "");
					}
					else
					{
						backMessage = new pellenix.publisher.system.CoreMessage(CoreMessageType.REPLY, message.QueryId, CoreMessageVerbs.NO, "");
					}
					pubCore.SendMessage(backMessage);
					return;

				case CoreMessageType.PROCESS:	// command is processing information
				case CoreMessageType.MESSAGE:	// command returned just a message
				case CoreMessageType.EOJ:	// end of job reported, not used here
					break;

				case CoreMessageType.PROGRESS:	// notify about progress


					// Update progress
					if (message.Verb == CoreMessageVerbs.ON)
					{
						// PubCore writes '.' as the decimal point
						// regardless of the US culture settings
						const System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.AllowDecimalPoint;
						// Parsed with en-US and only AllowDecimalPoint, so signs, group separators
						// and exponents are rejected. For example, "0.425" becomes 42.5, which is
						// reported as 42. Values above 1 are clamped to 100.
						System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
						double pr;

						if (double.TryParse(message.Parameters, styles, culture, out pr))
						{
							pr *= 100;
							if (pr > 100) pr = 100;

							int procesHandle = pubCore.GetHashCode();
							// Progress from a core that is not registered yet is ignored.
							if (m_processDictionary.ContainsKey(procesHandle))
							{
								SignalProgressUpdate(m_processDictionary[procesHandle], (int) pr);
							}
							
						}
					}
					break;
			}
		}

		/// <summary>
		/// Early stop of publishing with reason
		/// </summary>
		/// <param name="itemId">Identifies publishing request</param>
		/// <param name="stopReason">Reason of termination</param>
		private void StopPublishing(long itemId, ErrorsAndWarnings stopReason)
		{
			// handling gui events
			PublishingResult result =
				new PublishingResult(m_submittedRequests[itemId].PublishJob);

			// itemId must still be queued, because the indexer throws otherwise. Listeners are
			// signalled before the result XML is saved. An exception from either is swallowed, and
			// a throwing handler skips the save.
			result.AddEvent(
				PublishingResult.EventType.FAILURE,
				PublishingResult.EventSource.PublishingPerl,
				stopReason,
				m_submittedRequests[itemId].PublishJob.LastErrorMessage);

				
			// Fill in exit code
			ExitCode ec = new ExitCode();
			ec.SetCode(stopReason);

			// time to generate result and signal gui
			try
			{
				// Signalize request complete
				SignalRequestComplete(itemId, result, ec);

				// Generate result XML
				result.FinalizReport();
				result.XML.Save(m_submittedRequests[itemId].PublishJob.Result);
			}
			catch
			{
			}

			// remove task from processing queue
			DataGridPublishItem item;
			while(!m_submittedRequests.TryRemove(itemId, out item) && m_submittedRequests.ContainsKey(itemId))
			{
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Called when publishing is finished
		/// </summary>
		/// <param name="pubCore">Which Publishing Core finished its operation</param>
		/// <param name="res">Publishing result</param>
		private void PublishCompleted(PublishingCore pubCore, PublishingResult res)
		{
			// locate proper key from process dictionary
			int pdKey = pubCore.GetHashCode();
			long key;
			// Removing the entry frees a concurrency slot for JobMonitor. The loop waits until the
			// start path has registered this core.
			while (!m_processDictionary.TryRemove(pdKey, out key))
			{
				Thread.Sleep(100);
			}

			// check for valid row
			if(m_submittedRequests.ContainsKey(key))
			{
				try
				{
					// get pumping process out of the system
					pubCore.PubCoreComplete -= PublishCompleted;
					pubCore.MessageArrived -= MessageArrived;

					// Signalize request complete, close resources only if object valid
					SignalRequestComplete(key, res, pubCore.PubCoreExitCode);
					
				}
				catch (Exception)
				{}
			}
			pubCore.Dispose();
		}

		/// <summary>
		/// Update publishing item with publish setting and create XML file, external API method
		/// </summary>
		/// <param name="item">Publishing item</param>
		/// <returns>False if Xml file can't be created, true otherwise</returns>
		private bool UpdatePublishingData(ref DataGridPublishItem item)
		{
			// time to check item credentials
			if (!item.PublishJob.UpdateJob(m_impSettings))
			{
				item.PublishJob.LastErrorMessage +=
					string.Format("Publishing job credentials are incomplete");

				return false;
			}

			// create XML file
			if (GenerateJobXml(item.PublishJob))
			{
				// remove result file if exists
				try
				{
					// A stale result is removed so it cannot be taken for this run's output. A
					// delete failure is recorded but does not stop publishing.
					if (System.IO.File.Exists(item.PublishJob.Result)) System.IO.File.Delete(item.PublishJob.Result);

				}
				catch (Exception ex)
				{
					item.PublishJob.LastErrorMessage +=
					string.Format("Unable to delete result file: [{0}]{1}{2}",
					item.PublishJob.Result, Environment.NewLine, ex.Message);
				}

				// fill in arguments
				item.CommandArgs = string.Format("-job \"{0}\" -res \"{1}\"",
					item.PublishJob.JobDescXmlFile,
					item.PublishJob.Result);

				string logFileName = m_impSettings.LogPath;

				// handle logging
				if(m_impSettings.LogSupport)
				{
					item.CommandArgs += " -log";

					// set default if empty
					if(String.IsNullOrEmpty(logFileName))
					{
						logFileName = Path.Combine(m_impSettings.DataFolder, "PubCoreLogs.txt");
					}

					// make sure that log file is unique, in order to handle multiple concurrent Part Translator sessions
					if (m_impSettings.UniqueIndex)
					{
						string newLogName;
						int tries = 0;
						// A tick stamp is inserted, e.g. PubCoreLogs.txt becomes
						// PubCoreLogs.<ticks>.txt. There are at most 10 tries 100 ms apart, and
						// the last name is used even if it still exists. Trim removes invalid
						// characters only from the ends.
						do
						{
							Thread.Sleep(100);
							string dirPart = Path.GetDirectoryName(logFileName).Trim(Path.GetInvalidPathChars());
							string filePart = (Path.GetFileNameWithoutExtension(logFileName) + "." +
													DateTime.UtcNow.Ticks.ToString() + Path.GetExtension(logFileName)).Trim(Path.GetInvalidFileNameChars());

							newLogName = Path.Combine(dirPart, filePart);
							tries++;
						}while (File.Exists(newLogName) && (tries < 10));

						logFileName = newLogName;

						// try to register file in case other instance does reservation play...
						try
						{
							// Creating the empty file reserves the name for other sessions that
							// check File.Exists.
							Directory.CreateDirectory(Path.GetDirectoryName(logFileName));
							if(!File.Exists(logFileName)) 
								File.Create(logFileName).Close();
						}
						catch (Exception ex)
						{
							item.PublishJob.LastErrorMessage += string.Format(
								"Unable to reserve log file name.\r\n{0}\r\n\r\n{1}", logFileName, ex.Message);

							// fallback behavior of logging
							logFileName = Path.Combine(m_impSettings.DataFolder, "PubCoreLogs.txt");
						}

						// store path to result file name
						item.PublishJob.LogPath = logFileName;
					}

					item.CommandArgs += string.Format(" \"{0}\"", logFileName);
				}

				return true;
			}

			// Formats the message as file path, newline, then the earlier error text, which keeps
			// the cause after the headline.
			item.PublishJob.LastErrorMessage =
				string.Format("Could not generate publishing job description XML file: [{1}]{0}{2}",
				Environment.NewLine, item.PublishJob.JobDescXmlFile, item.PublishJob.LastErrorMessage);

			return false;
		}

		/// <summary>
		/// Generate job description XML file
		/// </summary>
		/// <param name="job">Publish job work order data</param>
		/// <returns>False if error, true otherwise</returns>
		private bool GenerateJobXml(PublishJob job)
		{
			XNamespace ns = "http://www.pellenix.com/namespaces/pubcore";

			// Update XML to heve all needed output

			try
			{
				if (job.XML.Document != null)
				{
					XDocument thisDoc = job.XML;
					XElement jobEl = thisDoc.Root;
					// A document without a root counts as a failure.
					if (jobEl == null) return false;

					// we need all output "box"
					if (job.Outputs.Count > 0)
					{
						// An existing output element is reused, and new entries are appended to
						// it.
						XElement outEl = jobEl.Element(ns + "output");
						if (outEl == null)
						{
							outEl = new XElement(ns + "output");

							jobEl.Add(outEl);
						}

						foreach (OutputOption o in job.Outputs)
						{
							XElement outType = null;
							switch (o.OutputFormat)
							{
								case OutputType.Image:

									// Make it as image
									ImageOutputData outImage = (ImageOutputData)o;

									// "unknown" is used for any image type not listed below.
									string imgFormat = "unknown";

									switch(outImage.ImgType)
									{
										case Common.OutputFormatImage.bmp:
											imgFormat = "image/bmp";
											break;
										case Common.OutputFormatImage.jpeg:
											imgFormat = "image/jpeg";
											break;
										case Common.OutputFormatImage.gif:
											imgFormat = "image/gif";
											break;
										case Common.OutputFormatImage.tiff:
											imgFormat = "image/tiff";
											break;
										case Common.OutputFormatImage.png:
											imgFormat = "image/png";
											break;
									}

									outType = new XElement(ns + "image",
									new XAttribute("width", outImage.ImageX),
									new XAttribute("height", outImage.ImageY),
									new XAttribute("format", imgFormat));
									outType.Value = outImage.OutputPath;
									break;

								case OutputType.Part:
									outType = new XElement(ns + "partlist",
									new XAttribute("format", "xml"));
									outType.Value = o.OutputPath;
									break;

								case OutputType.Assembly:
									outType = new XElement(ns + "assembly",
									new XAttribute("format", "xml"));
									outType.Value = o.OutputPath;
									break;

								case OutputType.Mesh:
									outType = new XElement(ns + "mesh",
									new XAttribute("format", "3js"));
									outType.Value = o.OutputPath;
									break;

								case OutputType.Layers:
									outType = new XElement(ns + "layers",
									new XAttribute("format", "xml"));
									outType.Value = o.OutputPath;
									break;

								case OutputType.PMI:
									outType = new XElement(ns + "pmi",
									new XAttribute("format", "xml"));
									outType.Value = o.OutputPath;
									break;
							}

							// For an unhandled OutputFormat, outType stays null and XContainer.Add
							// ignores it.
							outEl.Add(outType);
						}
					}

					// all is ready to save
					thisDoc.Save(job.JobDescXmlFile);
				}
			}
			catch (Exception ex)
			{
				job.LastErrorMessage += string.Format("Generation of publishing job description XML failed: {0}{1}", Environment.NewLine, ex.Message);
				return false;
			}
			
			return true;
		}
	}
}
