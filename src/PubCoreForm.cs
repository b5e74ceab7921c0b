/*
 * Main window that lists files to publish, hands them to a QueueSupplier and shows each job's
 * status, progress, command line and result files. Files come in through dialogs or a text list of
 * paths and pass duplicate, length and existence checks. Each accepted file becomes a
 * DataGridPublishItem in a bound PublishList. A map from item handle to row index lets the queue's
 * start, progress and completion callbacks find the matching row. While the start flag is set, new
 * files are queued as soon as they are added, and Stop pulls queued but not running jobs back to
 * waiting. Settings are read from the executable's config file at construction and saved, with the
 * window position, on closing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using pellenix.centro.core.client.source.common;
using pellenix.publisher.system;
using pellenix.publisher.system.exitCodeCollection;
using pellenix.system;
using Microsoft.Win32;

namespace pellenix.centro.core.client
{
	/// <summary>
	/// Core Client main class
	/// </summary>
	public class PubCoreForm : Form
	{
		#region private	

		/// <summary>
		/// Output column at which WrapToolTipText breaks a tooltip line.
		/// </summary>
		private const int MaxTooltip = 80;
		/// <summary>
		/// List bound to the grid; positions in this list are the row indices stored in
		/// m_itemDictionary.
		/// </summary>
		private readonly PublishList m_publishList = new PublishList();
		/// <summary>
		/// Maps each item's ItemHandle to its row index. It is filled in AddPublishFile and rebuilt
		/// from list order by RefreshItemDictionary after rows are removed or the grid is sorted;
		/// queue callbacks ignore handles missing from it.
		/// </summary>
		private readonly ConcurrentDictionary<long, int> m_itemDictionary = new ConcurrentDictionary<long, int>();
		private readonly QueueSupplier m_queueSupplier = new QueueSupplier();
		private readonly string m_productName = string.Empty;
		/// <summary>
		/// Status icons, converted once in the constructor and drawn by DataGridViewCellPainting;
		/// running items get a progress bar instead.
		/// </summary>
		private Bitmap m_imgWaiting;
		private Bitmap m_imgAdded;
		private Bitmap m_imgFailed;
		private Bitmap m_imgSuccess;
	
		#endregion
		/// <summary>
		/// Loaded from m_configFileName; its ImportParam is shared with the queue supplier and
		/// replaced when the settings dialog is accepted.
		/// </summary>
		internal AppSettings appSettings;
		private string m_configFileName = string.Empty;
		/// <summary>
		/// When true, AddPublishFile queues each new file at once; set by Start and the Publish
		/// commands, cleared by Stop.
		/// </summary>
		private bool m_startPublishing;

		#region construction

		/// <summary>
		/// Order matters here: icons are loaded before the controls are built, settings must exist
		/// before the queue supplier receives ImportParam and before the saved window position is
		/// applied, and events are wired before the grid is bound.
		/// </summary>
		public PubCoreForm()
		{
			var asm = Assembly.GetExecutingAssembly();
			// The config file sits beside the executable and is named after the application, e.g.
			// an application named "App" gives "App.exe.config" in its folder.
			m_configFileName = Path.Combine(ApplicationInfo.GetApplicationFolder(asm),
				string.Format("{0}{1}", ApplicationInfo.GetAppName(asm), ".exe.config"));

			m_imgWaiting = Properties.Resources.waiting.ToBitmap();
			m_imgAdded = Properties.Resources.added.ToBitmap();
			m_imgFailed = Properties.Resources.fail.ToBitmap();
			m_imgSuccess = Properties.Resources.success.ToBitmap();

			InitializeComponent();

			// The flag is still false here, so Start is enabled and Stop disabled.
			toolStripButtonStart.Enabled = !m_startPublishing;
			toolStripButtonStop.Enabled = m_startPublishing;

			appSettings = new AppSettings(m_configFileName);
			appSettings.ImportParam.GetActions();
			m_queueSupplier.ImpSettings = appSettings.ImportParam;
			m_productName = ApplicationInfo.GetProduct(asm);

			// StartPosition is Manual in the designer, so this saved position, written by
			// SaveSettings on closing, is where the window opens.
			Location = new Point(appSettings.AppPosition.X, appSettings.AppPosition.Y);

			SignToEvents();

			// Replaces the designer's binding source, so the grid's rows come from m_publishList,
			// the list that AddPublishFile and RemoveSelectedFiles change.
			var bindingSource = new BindingSource {DataSource = m_publishList};
			dataGridView.DataSource = bindingSource;
			// The queue callbacks below read and repaint grid rows, and the grid is handed to the
			// queue supplier as its synchronizing object.
			m_queueSupplier.SynchronizingObject = dataGridView;

			UpdateTitle();
		}

		#endregion

		#region events
		
		/// <summary>
		/// Signs to events.
		/// </summary>
		private void SignToEvents()
		{
			// CellPainting is attached here rather than in the designer; UnsignToEvents detaches
			// these same four handlers.
			dataGridView.CellPainting += DataGridViewCellPainting;
			m_queueSupplier.PublishComplete += QueuePublishComplete;
			m_queueSupplier.PublishStart += QueuePublishStart;
			m_queueSupplier.UpdateProgress += QueueProgressUpdate;

			// With list change events on, adding or removing list items reaches the bound grid,
			// whose RowsAdded and RowsRemoved handlers update the title and rebuild the handle
			// map.
			m_publishList.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Occurs when publish complete.
		/// </summary>
		/// <param name="queueSupp">The queue supp.</param>
		/// <param name="itemId">The item id.</param>
		/// <param name="res">The res.</param>
		/// <param name="exitCode"> </param>
		private void QueuePublishComplete(QueueSupplier queueSupp, long itemId, PublishingResult res, ExitCode exitCode)
		{
			// Completion callback. Handles no longer in the map, such as removed items, are
			// ignored. Otherwise it resets progress and stores the exit code. Given a result, it
			// fills time, size and status and may save the result XML and an exit-code report. The
			// row is repainted whether or not a result came with the call.
			if (!m_itemDictionary.ContainsKey(itemId)) return;

			var item = dataGridView.Rows[m_itemDictionary[itemId]].DataBoundItem as DataGridPublishItem;
			if (item == null) return;

			item.GridProgress = 0;
			item.ProcessExitCode = exitCode;
			// ErrorDescription starts as the exit code's own text; GetResultData may append the
			// result's description and details after it.
			item.ErrorDescription = exitCode.ErrorDescription();

            if (res != null)
            {
                GetResultData(ref item, res);
                try
                {
                    // Only failed results are saved, and an existing result file is kept; save
                    // errors are swallowed so the row still updates.
                    if (!res.Result && !File.Exists(item.PublishJob.Result))
                    {
                        res.XML.Save(item.PublishJob.Result);
                    }
                }
                catch(Exception e)
                {
                }

                if (appSettings.ImportParam.LogSupport && !res.Result)
                {
                    try
                    {
                        // The report sits beside the result file, e.g. "out\a.xml" gives
                        // "out\a.xml.exitcode.log"; FileMode.Create overwrites a report from an
                        // earlier run.
                        var name = item.PublishJob.Result + ".exitcode.log";
                        using (var logWriter = new FileStream(name, FileMode.Create))
                        {
                            using (var sw = new StreamWriter(logWriter))
                            {
                                sw.WriteLine("Job creation time" + item.StartPublishTime.ToString("dd/MM/yyyy HH:mm:ss"));
                                sw.WriteLine("--------------------------");

                                // The exit code is written in binary, e.g. 5 is printed as "101".
                                sw.WriteLine("exit code:\t" + Convert.ToString(exitCode.ToInt32(), 2));
                                sw.WriteLine("is exit code valid :\t" + exitCode.IsValid);
                                sw.WriteLine("is exit code success :\t" + exitCode.Success());
                                sw.WriteLine("is exit code success with warnings :\t" + exitCode.SuccessWithWarnings());
                                sw.WriteLine("is exit code error :\t" + exitCode.Failed());
                                sw.WriteLine("--------------------------");

                                // Starts as a default pair; whatever GetErrorWithDescription
                                // writes into it by reference is printed, even if nothing was
                                // written.
                                var error = default(KeyValuePair<ErrorsAndWarnings, string>);
                                exitCode.GetErrorWithDescription(ref error);
                                sw.WriteLine("is error with description :\t" + "error: " + error.Key + ", desc: " + error.Value);

                                sw.WriteLine("--------------------------");

                                Dictionary<ErrorsAndWarnings, string> warnings;
                                sw.WriteLine("is warnings with descriptions:");
                                // Warnings are listed only when GetWarningsWithDescriptions
                                // returns true; otherwise the heading is followed directly by the
                                // closing separator.
                                if (exitCode.GetWarningsWithDescriptions(out warnings))
                                {
                                    foreach (var warning in warnings)
                                    {
                                        sw.WriteLine("warning: " + warning.Key + ", desc: " + warning.Value);
                                    }
                                }

                                sw.WriteLine("--------------------------");
                            }
                        }
                    }
                    catch(Exception e)
                    {
                    }
                }
            }

	        dataGridView.InvalidateRow(m_itemDictionary[itemId]);
		}

		/// <summary>
		/// Occurs when publish starts.
		/// </summary>
		/// <param name="queueSupplier">The queue supplier.</param>
		/// <param name="itemId">The item id.</param>
		/// <param name="itemCommandAgs">The item command ags.</param>
		private void QueuePublishStart(QueueSupplier queueSupplier, long itemId, string itemCommandAgs)
		{
			// Start callback: marks the row as in process with progress 0, the start time and the
			// command arguments, repaints it, and refreshes the command-line box when that row is
			// selected.
			if (!m_itemDictionary.ContainsKey(itemId)) return;

			var item = dataGridView.Rows[m_itemDictionary[itemId]].DataBoundItem as DataGridPublishItem;
			if (item != null)
			{
				item.GridProgress = 0;
				item.CommandArgs = itemCommandAgs;
				item.StartPublishTime = DateTime.Now;
				item.ItemStatus = Common.PublishStatusEnum.StatusPublishingInProcess;
			}
			dataGridView.InvalidateRow(m_itemDictionary[item.ItemHandle]);
			if (dataGridView.Rows[m_itemDictionary[item.ItemHandle]].Selected) UpdateCommandLineString(item);
		}

		/// <summary>
		/// Occurs when progress update.
		/// </summary>
		/// <param name="queue">The queue.</param>
		/// <param name="itemId">The item id.</param>
		/// <param name="progress">The progress.</param>
		private void QueueProgressUpdate(QueueSupplier queue, long itemId, int progress)
		{
			// Progress callback: the row is repainted only when the percentage changed, so
			// repeated reports of the same value cause no redraw. Exceptions from the row lookup
			// are swallowed.
			if (!m_itemDictionary.ContainsKey(itemId)) return;

			try
			{
				var item = dataGridView.Rows[m_itemDictionary[itemId]].DataBoundItem as DataGridPublishItem;
				if (item != null)
				{
					if (progress != item.GridProgress)
					{
						item.GridProgress = progress;
						dataGridView.InvalidateRow(m_itemDictionary[item.ItemHandle]);
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Unsigns to events.
		/// </summary>
		private void UnsignToEvents()
		{
			// Called from FormClosing before the queue supplier is disposed.
			dataGridView.CellPainting -= DataGridViewCellPainting;
			m_queueSupplier.PublishComplete -= QueuePublishComplete;
			m_queueSupplier.PublishStart -= QueuePublishStart;
			m_queueSupplier.UpdateProgress -= QueueProgressUpdate;
		}

		#endregion

		#region private members

		/// <summary>
		/// Opens the files.
		/// </summary>
		private void OpenFiles()
		{
			// The dialog is shared with the file-list button, which sets different options, so
			// each opener sets all of them again. Existence checks are off here because
			// AddPublishFile checks each file and reports the ones that fail.
			openFileDialog.Multiselect = true;
			openFileDialog.Title = "Select Files to Add";
			openFileDialog.ValidateNames = false;
			openFileDialog.CheckFileExists = false;
			openFileDialog.CheckPathExists = true;
			openFileDialog.Filter = "All|*.*";

			var dr = openFileDialog.ShowDialog();
			if (dr == DialogResult.OK)
			{
				AddFiles(openFileDialog.FileNames.ToList());
			}

		}

		/// <summary>
		/// Adds the files.
		/// </summary>
		/// <param name="fileNames">The file names.</param>
		private void AddFiles(List<string> fileNames)
		{
			// A file is skipped when its trimmed name matches, ordinally and so case-sensitively,
			// the Source of an item already listed. For example, "a.txt " matches an item whose
			// Source is "a.txt". Only the comparison uses the trimmed name; AddPublishFile
			// receives it untrimmed. A repeat within the same batch is caught too, because the
			// first copy is already in the list.
			dataGridView.SuspendLayout();
			bool quit;
			foreach (var file in fileNames)
			{
				quit = false;
				foreach (var item in m_publishList)
				{
					if (String.CompareOrdinal(item.PublishJob.Source, file.Trim()) == 0)
					{
						quit = true;
						break;
					}
				}
				if (quit) continue;
				AddPublishFile(file);
			}
			dataGridView.ResumeLayout();
			dataGridView.Invalidate();
			// The title shows the new item count.
			UpdateTitle();
		}

		/// <summary>
		/// Adds the publish file.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		private void AddPublishFile(string fileName)
		{
			// Names of 259 characters or more are rejected with a message; a 258-character name
			// passes.
			if (fileName.Length >= 259)
			{
				MessageBox.Show(string.Format("Unable to open required file [{0}].{1}File name must be less than 260 characters.", fileName, Environment.NewLine), m_productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			FileInfo info;
			try
			{
				// File.Exists is false for folders and empty strings, so those paths get the
				// "Unable to open" message instead of an item.
				if (File.Exists(fileName))
					info = new FileInfo(fileName);
				else
				{
					MessageBox.Show(string.Format("Unable to open required file [{0}]", fileName), m_productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("Unable to open required file [{0}], exception occurs:{1}{2}", fileName, Environment.NewLine, ex.Message), m_productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The constructor receives the highest existing ItemHandle, or 0 for an empty list.
			var item = new DataGridPublishItem(info, appSettings, (m_publishList.Count > 0 ? m_publishList.Max(i => i.ItemHandle) : 0));

			// An item whose PublishJob reports a LastErrorMessage is dropped before it reaches the
			// list.
			if (!String.IsNullOrEmpty(item.PublishJob.LastErrorMessage))
			{
				MessageBox.Show(string.Format("Unable to retrieve temporary file name, exception occurs:{0}{1}", Environment.NewLine, item.PublishJob.LastErrorMessage)
					, m_productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			m_publishList.Add(item);

			// Right after Add the new item is the last one, so its index is Count - 1; a handle
			// already present keeps its earlier index.
			if (!m_itemDictionary.ContainsKey(item.ItemHandle))
			{
				m_itemDictionary.TryAdd(item.ItemHandle, (m_publishList.Count - 1));
			}

			// While publishing is started, the new item is queued at once instead of waiting for
			// Start.
			if (m_startPublishing)
			{
				AddRequest(ref item);
			}
		}

		/// <summary>
		/// Adds to queue.
		/// </summary>
		private void AddToQueue()
		{
			// Only items still waiting are queued; queued, running, finished and failed items keep
			// their state. An empty grid returns at once.
			if (dataGridView.Rows.Count == 0) return;
			dataGridView.SuspendLayout();
			for (var i = 0; i < m_publishList.Count; i++)
			{
				var item = m_publishList[i];
				if (m_publishList[i].ItemStatus != Common.PublishStatusEnum.StatusWaitingForPublish) continue;
				AddRequest(ref item);
				dataGridView.InvalidateRow(i);
			}
			dataGridView.ResumeLayout();
		}

		/// <summary>
		/// Adds the request.
		/// </summary>
		/// <param name="item">The item.</param>
		private void AddRequest(ref DataGridPublishItem item)
		{
			// Clears the results of any earlier run, so a republished item shows no old size,
			// time, exit code or error. The item is then marked queued if the queue supplier
			// accepts it, or failed if not.
			item.DestSize = 0;
			item.CommandArgs = string.Empty;
			item.CompletePublishTime = TimeSpan.Zero;

			item.DestSize = 0;
			item.ErrorDescription = String.Empty;
			item.ProcessExitCode = null;
			item.StartPublishTime = DateTime.MinValue;

			item.PublishJob.LogPath = item.PublishJob.LogPath;
			item.ItemStatus = m_queueSupplier.AddRequest(item) ? Common.PublishStatusEnum.StatusAddedToQueue : Common.PublishStatusEnum.StatusFailPublishing;
		}

		/// <summary>
		/// Publishes the selected.
		/// </summary>
		private void PublishSelected()
		{
			// Every selected row except running ones is queued again, so finished or failed jobs
			// can be republished.
			if (dataGridView.Rows.Count == 0) return;
			dataGridView.SuspendLayout();
			foreach (DataGridViewRow row in dataGridView.SelectedRows)
			{
				var item = (DataGridPublishItem) row.DataBoundItem;
				if (item.ItemStatus == Common.PublishStatusEnum.StatusPublishingInProcess) continue;
				AddRequest(ref item);
				dataGridView.InvalidateRow(row.Index);
			}
			dataGridView.ResumeLayout();
		}

		/// <summary>
		/// Removes the selected files.
		/// </summary>
		private void RemoveSelectedFiles()
		{
			// Running jobs are skipped. Other selected items are withdrawn from the queue and
			// removed from the bound list; the grid's RowsRemoved handler then rebuilds the handle
			// map.
			dataGridView.SuspendLayout();
			foreach (DataGridViewRow row in dataGridView.SelectedRows)
			{
				var item = (DataGridPublishItem)dataGridView.Rows[row.Index].DataBoundItem;
				if (item.ItemStatus == Common.PublishStatusEnum.StatusPublishingInProcess) continue;
				m_queueSupplier.RemoveRequest(item);
				m_publishList.Remove(item);
			}
			dataGridView.ResumeLayout();
			dataGridView.Invalidate();
		}

		/// <summary>
		/// Updates the command line string.
		/// </summary>
		/// <param name="item">The item.</param>
		private void UpdateCommandLineString(DataGridPublishItem item)
		{
			// No selection clears the box.
			if (item == null)
			{
				textBoxCmdLine.Text = string.Empty;
				return;
			}
			// The box shows PubCorePath's executable followed by the arguments. It stays empty
			// until QueuePublishStart sets CommandArgs, and AddRequest empties it again.
			textBoxCmdLine.Text = !String.IsNullOrEmpty(item.CommandArgs) ? string.Format("{0} {1}", Path.Combine(item.PublishJob.PubCorePath,"PubCore.exe"), item.CommandArgs) : string.Empty;
		}

		/// <summary>
		/// Displays the publish job desc.
		/// </summary>
		private void DisplayPublishJobDesc()
		{
			// Acts on the first selected row only. The viewer is shown only when its DialogResult
			// is already OK right after construction.
			var item = (DataGridPublishItem)dataGridView.SelectedRows[0].DataBoundItem;

			if (!String.IsNullOrEmpty(item.PublishJob.JobDescXmlFile) && File.Exists(item.PublishJob.JobDescXmlFile))
			{
				var viewer = new XmlViewer(item.PublishJob.JobDescXmlFile, "Publishing Job Description File");
				if (viewer.DialogResult == DialogResult.OK)
					viewer.ShowDialog();
			}
			else
			{
				// Placeholder {1} is the path and {0} the trailing newline.
				MessageBox.Show(string.Format("Could not open job description XML: [{1}]{0}", Environment.NewLine, item.PublishJob.JobDescXmlFile), m_productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Displays the publish result.
		/// </summary>
		private void DisplayPublishResult()
		{
			// Same flow as DisplayPublishJobDesc, but for the result XML path.
			var item = (DataGridPublishItem) dataGridView.SelectedRows[0].DataBoundItem;

			if (!String.IsNullOrEmpty(item.PublishJob.Result) && File.Exists(item.PublishJob.Result))
			{
				var viewer = new XmlViewer(item.PublishJob.Result, "Publishing Result File");
				if (viewer.DialogResult == DialogResult.OK)
					viewer.ShowDialog();
			}
			else
			{
				MessageBox.Show(string.Format("Could not open result XML: [{1}]{0}", Environment.NewLine, item.PublishJob.Result), m_productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        /// <summary>
		/// Displays the publish settings.
		/// </summary>
		private void DisplayPublishSettings()
		{
			// Accepted parameters go both to the app settings and to the queue supplier, so later
			// requests use them. They reach the config file only when SaveSettings runs on
			// closing.
			var dlg = new PublishingSettings(appSettings.ImportParam);
			dlg.ShowDialog();
			if (dlg.DialogResult == DialogResult.OK)
			{
				appSettings.ImportParam = dlg.ImportParameters;
				m_queueSupplier.ImpSettings = dlg.ImportParameters;
			}
		}

		/// <summary>
		/// Gets the result data.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="res">The result.</param>
		/// <returns>True if result retrieved sucessed</returns>
		private bool GetResultData(ref DataGridPublishItem item, PublishingResult res)
		{
			// Returns true once the fields are set and false if any step threw; the completion
			// callback ignores the value. ConvertionTime is read as whole seconds: "90" gives
			// 00:01:30, while "90.5" or an empty string gives zero.
			var ok = false;
			try
			{
                int sec;
                item.CompletePublishTime = int.TryParse(res.ConvertionTime, out sec) ? TimeSpan.FromSeconds(sec) : TimeSpan.Zero;
				if (res.Result)
				{
					// DestinationSize is multiplied by 1024 * 1024, e.g. 2.5 becomes 2621440; the
					// cast drops any fraction.
					item.DestSize = (long)(res.DestinationSize * 1024 * 1024);
					item.ItemStatus = Common.PublishStatusEnum.StatusCompletePublishing;
				}
				else 
				{
					item.DestSize = 0;
					if (!string.IsNullOrWhiteSpace(res.ErrorDescription))
					{
						// Description and details are appended to the exit-code text, each on a
						// new line and only when not blank.
						item.ErrorDescription += string.Format("{0}Description: {1}", Environment.NewLine, res.ErrorDescription);
					}
					if (!string.IsNullOrWhiteSpace(res.ErrorDetails))
					{
						item.ErrorDescription += string.Format("{0}Details: {1}", Environment.NewLine, res.ErrorDetails);
					}
					item.ItemStatus = Common.PublishStatusEnum.StatusFailPublishing;
				}
				ok = true;
			}
			catch (Exception){}


			return ok;
		}

		/// <summary>
		/// Gets the publish log.
		/// </summary>
		private void GetPublishLog()
		{
			// Without a per-job LogPath, the shared log file under the user's local application
			// data folder is shown; ContextMenuStripOpening checks the same fallback path.
			var item = (DataGridPublishItem)dataGridView.SelectedRows[0].DataBoundItem;
			string logFile;
			if (String.IsNullOrEmpty(item.PublishJob.LogPath))
			{
				logFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Actify\Logs\PubCoreLogs.txt";
			}
			else
			{
				logFile = item.PublishJob.LogPath;
			}
			if (File.Exists(logFile))
			{
				var viewer = new XmlViewer(logFile, "Publishing Log File");
				if (viewer.DialogResult == DialogResult.OK)
					viewer.ShowDialog();
			}
			else
			{
				MessageBox.Show(string.Format("Could not open publishing log file: [{1}]{0}", Environment.NewLine, logFile), m_productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Updates the title.
		/// </summary>
		private void UpdateTitle()
		{
			// For example, a product name "P" and three items give "P / 3".
			Text = string.Format("{0} / {1}", m_productName , m_publishList.Count);
		}
	
		#endregion

		#region helpers

		/// <summary>
		/// Wraps the tool tip text.
		/// </summary>
		/// <param name="itemInfo">The item info.</param>
		/// <returns></returns>
		private string WrapToolTipText(string itemInfo)
		{
			// Copies the text and inserts a newline whenever a line reaches MaxTooltip columns.
			// count is the number of inserted newlines, so input index i sits at i + count in the
			// output. prefix is the output index where the current line starts, and injectJump is
			// the input index of the last space or newline. Example: 90 characters with a space at
			// index 70 and none after it. At i = 80 the column reaches 80, the newline goes after
			// the space at output 71, and the next line starts at 72.
			var toolTipWrapped = new StringBuilder(itemInfo);
			var injectJump = -1;
			var count = 0;
			var prefix = 0;
			for (var i = 0; i < itemInfo.Length; i++)
			{
				if (itemInfo[i] == ' ')
					injectJump = i;
				else if (itemInfo[i] == '\n')
				{
					injectJump = i;
					// An existing newline starts a new line, so prefix moves to the output index
					// just after it.
					prefix = i + count + 1;
				}
				if (i - prefix + count >= MaxTooltip)
				{
					if (injectJump + count < prefix)
						injectJump = i - 1; // no space on this line: break before this character
					count++;
					// count was already incremented, so count + injectJump is the output slot just
					// after the break character.
					toolTipWrapped.Insert(count + injectJump, "\n");
					prefix = count + injectJump + 1; // add jump (\n)
				}
			}
			return toolTipWrapped.ToString();
		}
		#endregion

		/// <summary>
		/// Stops the publishing.
		/// </summary>
		private void StopPublishing()
		{
			// Only queued items change: they are withdrawn from the queue and set back to waiting,
			// so a later Start queues them again. Running jobs continue, and waiting, finished and
			// failed items are untouched.
			dataGridView.SuspendLayout();
			foreach (DataGridPublishItem item in m_publishList)
			{
				switch (item.ItemStatus)
				{
					case Common.PublishStatusEnum.StatusAddedToQueue:
						m_queueSupplier.RemoveRequest(item);
						item.ItemStatus = Common.PublishStatusEnum.StatusWaitingForPublish;
						dataGridView.InvalidateRow(m_itemDictionary[item.ItemHandle]);
						break;
					case Common.PublishStatusEnum.StatusPublishingInProcess:
						continue;
				}
			}
			dataGridView.ResumeLayout();

		}

		/// <summary>
		/// Refreshes the item dictionary.
		/// </summary>
		private void RefreshItemDictionary()
		{
			// Rebuilt from scratch because a removal or sort shifts later positions. If a handle
			// appears twice, only its first position is kept.
			m_itemDictionary.Clear();
			for (var i = 0; i < m_publishList.Count; i++)
			{
				if (!m_itemDictionary.ContainsKey(m_publishList[i].ItemHandle))
				{
					m_itemDictionary.TryAdd(m_publishList[i].ItemHandle, i);
				}
			}
		}

		/// <summary>
		/// Saves the settings.
		/// </summary>
		private void SaveSettings()
		{
			// The constructor reads this position back on the next start.
			appSettings.AppPosition = Location;
			appSettings.SaveSettings(m_configFileName);
		}

		#region UI events

		private void ClientApp_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Settings are saved first, then the handlers are detached, so the queue supplier is
			// disposed with no handlers of this form attached.
			SaveSettings();
			UnsignToEvents();
			m_queueSupplier.Dispose();
		}

		private void ToolStripButtonStartClick(object sender, EventArgs e)
		{
            // Starting also queues every item still waiting.
            m_startPublishing = true;
            toolStripButtonStart.Enabled = !m_startPublishing;
            toolStripButtonStop.Enabled = m_startPublishing;
			AddToQueue();
		}

		private void ToolStripButtonRemoveClick(object sender, EventArgs e)
		{
			RemoveSelectedFiles();
		}

		private void ToolStripAddFolderClick(object sender, EventArgs e)
		{
			// The dialog opens at the last saved folder. The chosen folder is remembered even when
			// it yields no files.
			var dlg = new AddFolderDlg(appSettings.AddFolderPath);
            dlg.ShowDialog();
			if (dlg.DialogResult == DialogResult.OK)
			{
				if(dlg.FileList.Count > 0)
					AddFiles(dlg.FileList);
				appSettings.AddFolderPath = dlg.SelectedFolder;
			}
		}

        void ToolStripButtonAddFileList_Click(object sender, EventArgs e)
        {
            // Reconfigures the shared dialog for a single text file of paths.
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "Select File With File List To Add";
            openFileDialog.ValidateNames = false;
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Filter = "Text|*.txt|All|*.*";

            var dr = openFileDialog.ShowDialog();
            if (dr != DialogResult.OK) return;
            try
            {
                // Each line is taken as one path. AddFiles drops duplicates, and blank or missing
                // paths each produce an error message from AddPublishFile. Read errors are
                // reported with the list file's name, placeholder {2}.
                var fileList = File.ReadAllLines(openFileDialog.FileName);
                AddFiles(fileList.ToList());
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unable to retrieve file list from file [{2}], exception occurs:{0}{1}",
                Environment.NewLine, ex.Message, openFileDialog.FileName), m_productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


        private void ToolStripButtonAddClick(object sender, EventArgs e)
		{
			OpenFiles();
		}

		private void ToolStripAboutButton_Click(object sender, EventArgs e)
		{
			// TopMost is turned off while the modal About dialog is open and restored to its
			// earlier value afterwards.
			var tp = TopMost;
			TopMost = false;
			var dlg = new AboutDlg();
			dlg.ShowDialog();
		    TopMost = tp;
		}

		private void ToolStripButtonStop_Click(object sender, EventArgs e)
		{
            // The flag is cleared before StopPublishing so the buttons reflect the stopped state.
            m_startPublishing = false;
			StopPublishing();
            toolStripButtonStart.Enabled = !m_startPublishing;
            toolStripButtonStop.Enabled = m_startPublishing;
		}
		
		/// <summary>
		/// Rows appear when items are added to the bound list, so the title count stays current.
		/// </summary>
		private void DataGridViewRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			UpdateTitle();
		}

		/// <summary>
		/// Removal shifts the row indices of later items, so the handle map is rebuilt.
		/// </summary>
		private void DataGridViewRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			UpdateTitle();
			RefreshItemDictionary();
		}

		private void DataGridViewMouseUp(object sender, MouseEventArgs e)
		{
			// Right-clicking an unselected cell selects that row alone. Right-clicking inside an
			// existing selection keeps it, so the menu acts on all selected rows. The menu opens
			// even when the click is not on a cell.
			if (e.Button == MouseButtons.Right)
			{
				var info = dataGridView.HitTest(e.X, e.Y);
				if (info.Type == DataGridViewHitTestType.Cell)
				{
					if (!dataGridView.Rows[info.RowIndex].Selected)
					{
						dataGridView.ClearSelection();
						dataGridView.Rows[info.RowIndex].Selected = true;
					}
				}
				dataGridView.ContextMenuStrip.Show(dataGridView, new Point(e.X, e.Y));
			}
		}

		private void DataGridViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Custom-paints only column index 6, the status column bound to ItemStatus. Running
			// items get a progress bar with a centred percentage, and the four other handled
			// states get an icon followed by status text. Setting e.Handled stops the default
			// painting of that cell. Header and new rows are skipped.
			if (m_publishList.Count < 1) return;

			if (e.RowIndex <= -1 || e.RowIndex == dataGridView.NewRowIndex) return;
			
			if (e.ColumnIndex == 6)
			{
				var item = dataGridView.Rows[e.RowIndex].DataBoundItem as DataGridPublishItem;
				if (item == null) return;
				Image im = null;
				switch (item.ItemStatus)
				{
					case Common.PublishStatusEnum.StatusPublishingInProcess:
						{
							e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
							var progress = item.GridProgress;
							// The chunk width scales with progress: at 40 in a cell 110 wide it is
							// (110 - 10) * 0.4 = 40 pixels.
							if(progress >=0 )
							{
								float p = (progress / 100f);
								var r = new Rectangle(e.CellBounds.Left + 4,
														  e.CellBounds.Top + 2, e.CellBounds.Width - 8,
														  e.CellBounds.Height - 5);
								var cr = new Rectangle(e.CellBounds.Left + 5,
													   e.CellBounds.Top + 3,
													   (int)((e.CellBounds.Width - 10) * p),
													   e.CellBounds.Height - 7);
								var foreBrush = new SolidBrush(e.CellStyle.ForeColor);
								// Without visual styles the bar is drawn as a flat outline and
								// fill, with selection-aware text colour.
								if (ProgressBarRenderer.IsSupported)
								{
									ProgressBarRenderer.DrawHorizontalBar(e.Graphics, r);
									ProgressBarRenderer.DrawHorizontalChunks(e.Graphics, cr);
								}
								else
								{
									cr = new Rectangle(cr.X, cr.Y, cr.Width, cr.Height + 2);
									using (var pen = new Pen(Color.FromArgb(163, 189, 242))) e.Graphics.DrawRectangle(pen, r);
									using (var brush = new SolidBrush(Color.FromArgb(163, 189, 242))) e.Graphics.FillRectangle(brush, cr);
									foreBrush.Color = (e.State & DataGridViewElementStates.Selected) != 0
													? e.CellStyle.SelectionForeColor
													: e.CellStyle.ForeColor;
								}
								var progressStr = progress + "%";
								var formattedPercentage = TextRenderer.MeasureText(progressStr, e.CellStyle.Font);
								// The percentage is centred both ways using its measured size.
								e.Graphics.DrawString(progress + "%",
													  e.CellStyle.Font,
													  foreBrush,
													  e.CellBounds.Left + ((e.CellBounds.Width - formattedPercentage.Width) / 2), 
													  e.CellBounds.Top + ((e.CellBounds.Height - formattedPercentage.Height) / 2));
								foreBrush.Dispose();
							}
							break;
						}
					case Common.PublishStatusEnum.StatusCompletePublishing:
						im = m_imgSuccess;
						break;
					case Common.PublishStatusEnum.StatusWaitingForPublish:
						im = m_imgWaiting;
						break;
					case Common.PublishStatusEnum.StatusAddedToQueue:
						im = m_imgAdded;
						break;
					case Common.PublishStatusEnum.StatusFailPublishing:
						im = m_imgFailed;
						break;
				}

				if (im != null)
				{
					// The icon sits 5 pixels from the cell's left edge, centred vertically; the
					// status text starts 7 pixels past the icon's width.
					var rect = new Rectangle(e.CellBounds.Left + 5,
					                         e.CellBounds.Top + ((e.CellBounds.Height - im.Size.Height) / 2),
					                         im.Width, im.Height);
					e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
					e.Graphics.DrawImageUnscaled(im, new Point(rect.Left, rect.Top));
					var foreBrush = dataGridView.Rows[e.RowIndex].Selected
					                	? new SolidBrush(e.CellStyle.SelectionForeColor)
					                	: new SolidBrush(e.CellStyle.ForeColor);
					var msg = Common.PublishStatus.GetStatusString((int) item.ItemStatus);
					var formattedRect = TextRenderer.MeasureText(msg, e.CellStyle.Font);
					e.Graphics.DrawString(msg, e.CellStyle.Font, foreBrush,
					                      e.CellBounds.Left + rect.Width + 7, e.CellBounds.Top + ((e.CellBounds.Height - formattedRect.Height) / 2));
				}
				e.Handled = true;
			}
		}

		private void DataGridViewColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The column's current glyph picks the direction: none or ascending sorts ascending,
			// descending sorts descending.
			dataGridView.SuspendLayout();
			var newColumn = dataGridView.Columns[e.ColumnIndex];
			switch (newColumn.HeaderCell.SortGlyphDirection)
			{
				case SortOrder.None:
					dataGridView.Sort(newColumn, ListSortDirection.Ascending);
					break;
				case SortOrder.Ascending:
					dataGridView.Sort(newColumn, ListSortDirection.Ascending);
					break;
				case SortOrder.Descending:
					dataGridView.Sort(newColumn, ListSortDirection.Descending);
					break;
			}
			// Sorting moves rows, so the handle map is rebuilt afterwards.
			RefreshItemDictionary();
			dataGridView.ResumeLayout();
		}

		private void DataGridViewSelectionChanged(object sender, EventArgs e)
		{
			// The command-line box follows the first selected row.
			if (dataGridView.SelectedRows.Count > 0)
			{
				UpdateCommandLineString((DataGridPublishItem)dataGridView.SelectedRows[0].DataBoundItem);
			}
		}

		private void DataGridViewCellClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void DataGridViewCellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			toolTip.Hide(dataGridView);
		}

		private void DataGridViewCellLeave(object sender, DataGridViewCellEventArgs e)
		{
			toolTip.Hide(dataGridView);
		}

		private void DataGridViewCellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Column 1 shows the full source path and column 6 the error text plus any
			// LastErrorMessage. Other columns show an empty tip. Text is wrapped at MaxTooltip
			// columns.
			if (dataGridView.Rows.Count > 0 && e.RowIndex > -1)
			{
				var item = (DataGridPublishItem)dataGridView.Rows[e.RowIndex].DataBoundItem;
				if (item == null) return;
				var info = string.Empty;

				switch (e.ColumnIndex)
				{
					case 1:
						info = item.PublishJob.Source;
						break;
					case 6:
						info = item.ErrorDescription;
						if (!String.IsNullOrEmpty(item.PublishJob.LastErrorMessage))
						{
							info += string.Format("{0}{1}", Environment.NewLine, item.PublishJob.LastErrorMessage);
						}
						break;
				}
				toolTip.Show(WrapToolTipText(info), dataGridView);
			}
			else
			{
				toolTip.Hide(dataGridView);
			}
		}


		private void DataGridViewUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// Deleting a running row, or a row without an item, is cancelled. Any other item is
			// withdrawn from the queue before the grid removes its row.
			var item = ((DataGridPublishItem) dataGridView.Rows[e.Row.Index].DataBoundItem);
			if ( item == null || (item.ItemStatus == Common.PublishStatusEnum.StatusPublishingInProcess))
			{
				e.Cancel = true;
				return;
			}
			m_queueSupplier.RemoveRequest(item);
		}

		private void RemoveMenuItemClick(object sender, EventArgs e)
		{
			RemoveSelectedFiles();
		}

		private void FilePublishClick(object sender, EventArgs e)
		{
			// Publishing the selection also sets the start flag, so files added later are queued
			// automatically.
			m_startPublishing = true;
			toolStripButtonStart.Enabled = !m_startPublishing;
			toolStripButtonStop.Enabled = m_startPublishing;
			PublishSelected();
		} 
		
		private void FileAddClick(object sender, EventArgs e)
		{
			OpenFiles();
		}

		private void FileExitClick(object sender, EventArgs e)
		{
			Close();
		}

		private void PublishSettingsButtonClick(object sender, EventArgs e)
		{
			DisplayPublishSettings();
		}

		private void PublishSettingsMenuItemClick(object sender, EventArgs e)
		{
			DisplayPublishSettings();
		}

		private void fileMenu_DropDownOpening(object sender, EventArgs e)
		{
			// The entry's text follows the start flag, and it is enabled only when rows are
			// selected.
			fileStart.Text = m_startPublishing ? "Add to Queue" : "Start Publishing";
			fileStart.Enabled = dataGridView.SelectedRows.Count > 0;
		}


		private void ContextMenuStripOpening(object sender, CancelEventArgs e)
		{
			// With nothing selected, all four context entries are disabled.
			if(dataGridView.SelectedRows.Count == 0)
			{
				publishToolStripMenuItem.Enabled = false;
				showPublishingJobXml.Enabled = false;
				showPublishingResultXml.Enabled = false;
				showPublishingLogToolStripMenuItem.Enabled = false;
				return;
			}

			// Each flag starts true and any selected item can clear it, so an entry is enabled
			// only if it fits every selected row. For example, one waiting row among finished ones
			// disables the job, result and log entries.
			var bpublish = true;
			var bresult = true;
			var bjobdesc = true;
			var blog = true;
							
			foreach (DataGridViewRow r in dataGridView.SelectedRows)
			{
				var item = (DataGridPublishItem)r.DataBoundItem;
				if (item == null) continue;
				switch (item.ItemStatus)
				{
					// A waiting item has not run yet, so its job, result and log files are not
					// offered.
					case Common.PublishStatusEnum.StatusWaitingForPublish:
						bjobdesc = false;
						bresult = false;
						blog = false;
						break;
					case Common.PublishStatusEnum.StatusPublishingInProcess:
						bpublish = false;
						bresult = false;
						break;
					case Common.PublishStatusEnum.StatusFailPublishing:
						if (!File.Exists(item.PublishJob.Result)) bresult = false;
						break;
					case Common.PublishStatusEnum.StatusCompletePublishing:
						break;
				}
				try
				{
					// Log support off disables the log entry. Without a job LogPath, the shared
					// default log must exist; otherwise the job's own log file must exist.
					if(!item.PublishJob.LogSupport) blog = false;
					else 
					if (String.IsNullOrEmpty(item.PublishJob.LogPath))
					{
						if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Actify\Logs\PubCoreLogs.txt")) blog = false;
					}
					else
					if (!File.Exists(item.PublishJob.LogPath)) blog = false;

					if (!File.Exists(item.PublishJob.JobDescXmlFile)) bjobdesc = false;
					if (!File.Exists(item.PublishJob.Result)) bresult = false;
				}
				catch (Exception){}
			}

			
			publishToolStripMenuItem.Enabled = bpublish;
			showPublishingJobXml.Enabled = bjobdesc;
			showPublishingResultXml.Enabled = bresult;
			showPublishingLogToolStripMenuItem.Enabled = blog;
		}

		private void ShowPublishingResultXmlClick(object sender, EventArgs e)
		{
			DisplayPublishResult();
		}

		private void ShowPublishingJobXmlClick(object sender, EventArgs e)
		{
			DisplayPublishJobDesc();
		}

		private void ShowPublishingLogToolStripMenuItemClick(object sender, EventArgs e)
		{
			GetPublishLog();
		}

		#endregion

		#region designer

		/// <summary>
		/// Controls and components created by InitializeComponent.
		/// </summary>
		private IContainer components;
		private DataGridView dataGridView;
		private OpenFileDialog openFileDialog;
		private MenuStrip menuStrip;
		private ToolStripMenuItem fileMenu;
		private ToolStripMenuItem fileStart;
		private ToolStripMenuItem fileAdd;
		private ToolStripMenuItem fileExit;
		private ToolStripMenuItem configureMenu;
		private ToolStrip toolStrip;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem showPublishingResultXml;
		private ToolStripButton toolStripButtonAdd;
		private ToolStripButton toolStripButtonRemove;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton toolStripButtonStart;
		private ToolStripButton toolStripButtonStop;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem removeToolStripMenuItemRemove;
		private ToolStripMenuItem showPublishingJobXml;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripButton toolStripButtonRefreshGlobal;
		private FolderBrowserDialog folderBrowserDialog;
		private ToolStripMenuItem publishSettingsItem;
		private TextBox textBoxCmdLine;
		private Label labelCmdLine;
		private ToolStripMenuItem publishToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem showPublishingLogToolStripMenuItem;
		private ToolTip toolTip;
		private ToolStripButton toolStripAddFolder;
		private ToolStripButton publishSettingsButton;
		private ToolStripButton toolStripAboutButton;
		private BindingSource dataGridPublishItemBindingSource;
		private DataGridProgressColumn dataGridProgressColumn1;
		private DataGridViewTextBoxColumn ItemHandle;
		private DataGridViewTextBoxColumn FileName;
		private DataGridViewTextBoxColumn sourceSizeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn destSizeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn startPublishTimeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn PublishedTime;
		private DataGridViewTextBoxColumn itemStatusDataGridViewTextBoxColumn;
		private ToolStripButton toolStripButtonAddFromFile;
		private ToolStripSeparator toolStripSeparator2;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the context menu, the designer binding source and the tooltip; the
			// queue supplier is disposed in FormClosing instead.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the grid with seven bound columns in a fixed order whose indices the handlers
		/// rely on: 1 is the file name and 6 the status. It also creates the context, main and tool
		/// menus with their click handlers and the read-only command-line box. Layout is suspended
		/// while building and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			var dataGridViewCellStyle1 = new DataGridViewCellStyle();
			var dataGridViewCellStyle2 = new DataGridViewCellStyle();
			var dataGridViewCellStyle3 = new DataGridViewCellStyle();
			var resources = new ComponentResourceManager(typeof(PubCoreForm));
			this.dataGridView = new DataGridView();
			this.ItemHandle = new DataGridViewTextBoxColumn();
			this.FileName = new DataGridViewTextBoxColumn();
			this.sourceSizeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.destSizeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.startPublishTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.PublishedTime = new DataGridViewTextBoxColumn();
			this.itemStatusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.contextMenuStrip = new ContextMenuStrip(this.components);
			this.publishToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.showPublishingJobXml = new ToolStripMenuItem();
			this.showPublishingResultXml = new ToolStripMenuItem();
			this.showPublishingLogToolStripMenuItem = new ToolStripMenuItem();
			this.dataGridPublishItemBindingSource = new BindingSource(this.components);
			this.openFileDialog = new OpenFileDialog();
			this.menuStrip = new MenuStrip();
			this.fileMenu = new ToolStripMenuItem();
			this.fileAdd = new ToolStripMenuItem();
			this.removeToolStripMenuItemRemove = new ToolStripMenuItem();
			this.toolStripSeparator11 = new ToolStripSeparator();
			this.fileStart = new ToolStripMenuItem();
			this.toolStripSeparator10 = new ToolStripSeparator();
			this.fileExit = new ToolStripMenuItem();
			this.configureMenu = new ToolStripMenuItem();
			this.publishSettingsItem = new ToolStripMenuItem();
			this.toolStrip = new ToolStrip();
			this.toolStripButtonAdd = new ToolStripButton();
			this.toolStripAddFolder = new ToolStripButton();
			this.toolStripButtonAddFromFile = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripButtonRemove = new ToolStripButton();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.toolStripButtonStart = new ToolStripButton();
			this.toolStripButtonStop = new ToolStripButton();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.toolStripAboutButton = new ToolStripButton();
			this.toolStripButtonRefreshGlobal = new ToolStripButton();
			this.publishSettingsButton = new ToolStripButton();
			this.folderBrowserDialog = new FolderBrowserDialog();
			this.textBoxCmdLine = new TextBox();
			this.labelCmdLine = new Label();
			this.toolTip = new ToolTip(this.components);
			this.dataGridProgressColumn1 = new DataGridProgressColumn();
			((ISupportInitialize)(this.dataGridView)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((ISupportInitialize)(this.dataGridPublishItemBindingSource)).BeginInit();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToOrderColumns = true;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridView.AutoGenerateColumns = false;
			this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView.BackgroundColor = SystemColors.ControlLightLight;
			this.dataGridView.BorderStyle = BorderStyle.Fixed3D;
			this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
				this.ItemHandle,
				this.FileName,
				this.sourceSizeDataGridViewTextBoxColumn,
				this.destSizeDataGridViewTextBoxColumn,
				this.startPublishTimeDataGridViewTextBoxColumn,
				this.PublishedTime,
				this.itemStatusDataGridViewTextBoxColumn});
			this.dataGridView.ContextMenuStrip = this.contextMenuStrip;
			this.dataGridView.DataSource = this.dataGridPublishItemBindingSource;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridView.GridColor = SystemColors.Control;
			this.dataGridView.Location = new Point(0, 47);
			this.dataGridView.Name = "dataGridView";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowHeadersWidth = 4;
			this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView.ShowCellToolTips = false;
			this.dataGridView.Size = new Size(884, 354);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellClick += new DataGridViewCellEventHandler(this.DataGridViewCellClick);
			this.dataGridView.CellLeave += new DataGridViewCellEventHandler(this.DataGridViewCellLeave);
			this.dataGridView.CellMouseEnter += new DataGridViewCellEventHandler(this.DataGridViewCellMouseEnter);
			this.dataGridView.CellMouseLeave += new DataGridViewCellEventHandler(this.DataGridViewCellMouseLeave);
			this.dataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.DataGridViewColumnHeaderMouseClick);
			this.dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DataGridViewRowsAdded);
			this.dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.DataGridViewRowsRemoved);
			this.dataGridView.SelectionChanged += new EventHandler(this.DataGridViewSelectionChanged);
			this.dataGridView.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.DataGridViewUserDeletingRow);
			this.dataGridView.MouseUp += new MouseEventHandler(this.DataGridViewMouseUp);
			// 
			// ItemHandle
			// 
			this.ItemHandle.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.ItemHandle.DataPropertyName = "ItemHandle";
			this.ItemHandle.HeaderText = "ID";
			this.ItemHandle.Name = "ItemHandle";
			this.ItemHandle.Width = 43;
			// 
			// FileName
			// 
			this.FileName.DataPropertyName = "GridFileName";
			this.FileName.HeaderText = "File Name";
			this.FileName.Name = "FileName";
			this.FileName.ReadOnly = true;
			// 
			// sourceSizeDataGridViewTextBoxColumn
			// 
			this.sourceSizeDataGridViewTextBoxColumn.DataPropertyName = "GridOriginalSize";
			this.sourceSizeDataGridViewTextBoxColumn.HeaderText = "Original Size";
			this.sourceSizeDataGridViewTextBoxColumn.Name = "sourceSizeDataGridViewTextBoxColumn";
			this.sourceSizeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// destSizeDataGridViewTextBoxColumn
			// 
			this.destSizeDataGridViewTextBoxColumn.DataPropertyName = "GridPublishedSize";
			this.destSizeDataGridViewTextBoxColumn.HeaderText = "Publish Size";
			this.destSizeDataGridViewTextBoxColumn.Name = "destSizeDataGridViewTextBoxColumn";
			this.destSizeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// startPublishTimeDataGridViewTextBoxColumn
			// 
			this.startPublishTimeDataGridViewTextBoxColumn.DataPropertyName = "GridStartTime";
			this.startPublishTimeDataGridViewTextBoxColumn.HeaderText = "Start Publish Time";
			this.startPublishTimeDataGridViewTextBoxColumn.Name = "startPublishTimeDataGridViewTextBoxColumn";
			this.startPublishTimeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// PublishedTime
			// 
			this.PublishedTime.DataPropertyName = "GridPublishedTime";
			this.PublishedTime.HeaderText = "Published Time";
			this.PublishedTime.Name = "PublishedTime";
			this.PublishedTime.ReadOnly = true;
			// 
			// itemStatusDataGridViewTextBoxColumn
			// 
			this.itemStatusDataGridViewTextBoxColumn.DataPropertyName = "ItemStatus";
			this.itemStatusDataGridViewTextBoxColumn.HeaderText = "Status";
			this.itemStatusDataGridViewTextBoxColumn.Name = "itemStatusDataGridViewTextBoxColumn";
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.publishToolStripMenuItem,
				this.toolStripSeparator1,
				this.showPublishingJobXml,
				this.showPublishingResultXml,
				this.showPublishingLogToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new Size(196, 98);
			this.contextMenuStrip.Opening += new CancelEventHandler(this.ContextMenuStripOpening);
			// 
			// publishToolStripMenuItem
			// 
			this.publishToolStripMenuItem.Name = "publishToolStripMenuItem";
			this.publishToolStripMenuItem.Size = new Size(195, 22);
			this.publishToolStripMenuItem.Text = "Publish";
			this.publishToolStripMenuItem.Click += new EventHandler(this.FilePublishClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(192, 6);
			// 
			// showPublishingJobXml
			// 
			this.showPublishingJobXml.Name = "showPublishingJobXml";
			this.showPublishingJobXml.Size = new Size(195, 22);
			this.showPublishingJobXml.Text = "Show Publishing Job XML";
			this.showPublishingJobXml.Click += new EventHandler(this.ShowPublishingJobXmlClick);
			// 
			// showPublishingResultXml
			// 
			this.showPublishingResultXml.Name = "showPublishingResultXml";
			this.showPublishingResultXml.Size = new Size(195, 22);
			this.showPublishingResultXml.Text = "Show Publishing Result XML";
			this.showPublishingResultXml.Click += new EventHandler(this.ShowPublishingResultXmlClick);
			// 
			// showPublishingLogToolStripMenuItem
			// 
			this.showPublishingLogToolStripMenuItem.Name = "showPublishingLogToolStripMenuItem";
			this.showPublishingLogToolStripMenuItem.Size = new Size(195, 22);
			this.showPublishingLogToolStripMenuItem.Text = "Show Publishing Log";
			this.showPublishingLogToolStripMenuItem.Click += new EventHandler(this.ShowPublishingLogToolStripMenuItemClick);
			// 
			// dataGridPublishItemBindingSource
			// 
			this.dataGridPublishItemBindingSource.DataSource = typeof(DataGridPublishItem);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "All files|*.*";
			this.openFileDialog.RestoreDirectory = true;
			this.openFileDialog.SupportMultiDottedExtensions = true;
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new ToolStripItem[] {
				this.fileMenu,
				this.configureMenu});
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new Size(884, 24);
			this.menuStrip.TabIndex = 4;
			this.menuStrip.Text = "menuStrip";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
				this.fileAdd,
				this.removeToolStripMenuItemRemove,
				this.toolStripSeparator11,
				this.fileStart,
				this.toolStripSeparator10,
				this.fileExit});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new Size(31, 20);
			this.fileMenu.Text = "File";
			this.fileMenu.DropDownOpening += new EventHandler(this.fileMenu_DropDownOpening);
			// 
			// fileAdd
			// 
			this.fileAdd.Name = "fileAdd";
			this.fileAdd.Size = new Size(115, 22);
			this.fileAdd.Text = "Add Files...";
			this.fileAdd.Click += new EventHandler(this.FileAddClick);
			// 
			// removeToolStripMenuItemRemove
			// 
			this.removeToolStripMenuItemRemove.Name = "removeToolStripMenuItemRemove";
			this.removeToolStripMenuItemRemove.Size = new Size(115, 22);
			this.removeToolStripMenuItemRemove.Text = "Remove";
			this.removeToolStripMenuItemRemove.Click += new EventHandler(this.RemoveMenuItemClick);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new Size(112, 6);
			// 
			// fileStart
			// 
			this.fileStart.Name = "fileStart";
			this.fileStart.Size = new Size(115, 22);
			this.fileStart.Text = "Publish";
			this.fileStart.Click += new EventHandler(this.FilePublishClick);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new Size(112, 6);
			// 
			// fileExit
			// 
			this.fileExit.Name = "fileExit";
			this.fileExit.Size = new Size(115, 22);
			this.fileExit.Text = "Exit";
			this.fileExit.Click += new EventHandler(this.FileExitClick);
			// 
			// configureMenu
			// 
			this.configureMenu.DropDownItems.AddRange(new ToolStripItem[] {
				this.publishSettingsItem});
			this.configureMenu.Name = "configureMenu";
			this.configureMenu.Size = new Size(60, 20);
			this.configureMenu.Text = "Configure";
			// 
			// publishSettingsItem
			// 
			this.publishSettingsItem.Name = "publishSettingsItem";
			this.publishSettingsItem.Size = new Size(139, 22);
			this.publishSettingsItem.Text = "Publish Settings";
			this.publishSettingsItem.Click += new EventHandler(this.PublishSettingsMenuItemClick);
			// 
			// toolStrip
			// 
			this.toolStrip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.toolStrip.AutoSize = false;
			this.toolStrip.BackgroundImageLayout = ImageLayout.None;
			this.toolStrip.Dock = DockStyle.None;
			this.toolStrip.GripMargin = new Padding(0);
			this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
				this.toolStripButtonAdd,
				this.toolStripAddFolder,
				this.toolStripButtonAddFromFile,
				this.toolStripSeparator2,
				this.toolStripButtonRemove,
				this.toolStripSeparator4,
				this.toolStripButtonStart,
				this.toolStripButtonStop,
				this.toolStripSeparator7,
				this.toolStripAboutButton,
				this.toolStripButtonRefreshGlobal,
				this.publishSettingsButton});
			this.toolStrip.Location = new Point(3, 23);
			this.toolStrip.Margin = new Padding(9, 10, 0, 10);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new Padding(0);
			this.toolStrip.RenderMode = ToolStripRenderMode.System;
			this.toolStrip.Size = new Size(881, 25);
			this.toolStrip.TabIndex = 6;
			this.toolStrip.Text = "toolStrip1";
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAdd.Image = ((Image)(resources.GetObject("toolStripButtonAdd.Image")));
			this.toolStripButtonAdd.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Size = new Size(23, 22);
			this.toolStripButtonAdd.ToolTipText = "Add Files";
			this.toolStripButtonAdd.Click += new EventHandler(this.ToolStripButtonAddClick);
			// 
			// toolStripAddFolder
			// 
			this.toolStripAddFolder.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripAddFolder.Image = Properties.Resources.add_folder;
			this.toolStripAddFolder.ImageTransparentColor = Color.Magenta;
			this.toolStripAddFolder.Name = "toolStripAddFolder";
			this.toolStripAddFolder.Size = new Size(23, 22);
			this.toolStripAddFolder.Text = "Add Folder";
			this.toolStripAddFolder.Click += new EventHandler(this.ToolStripAddFolderClick);
			// 
			// toolStripButtonAddFromFile
			// 
			this.toolStripButtonAddFromFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAddFromFile.Image = Properties.Resources.filelist;
			this.toolStripButtonAddFromFile.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonAddFromFile.Name = "toolStripButtonAddFromFile";
			this.toolStripButtonAddFromFile.Size = new Size(23, 22);
			this.toolStripButtonAddFromFile.Text = "Add File List";
			this.toolStripButtonAddFromFile.Click += new EventHandler(this.ToolStripButtonAddFileList_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			// 
			// toolStripButtonRemove
			// 
			this.toolStripButtonRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRemove.Image = ((Image)(resources.GetObject("toolStripButtonRemove.Image")));
			this.toolStripButtonRemove.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonRemove.Name = "toolStripButtonRemove";
			this.toolStripButtonRemove.Size = new Size(23, 22);
			this.toolStripButtonRemove.ToolTipText = "Remove From List";
			this.toolStripButtonRemove.Click += new EventHandler(this.ToolStripButtonRemoveClick);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(6, 25);
			// 
			// toolStripButtonStart
			// 
			this.toolStripButtonStart.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonStart.Image = ((Image)(resources.GetObject("toolStripButtonStart.Image")));
			this.toolStripButtonStart.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonStart.Name = "toolStripButtonStart";
			this.toolStripButtonStart.Size = new Size(23, 22);
			this.toolStripButtonStart.ToolTipText = "Start Auto Publishing";
			this.toolStripButtonStart.Click += new EventHandler(this.ToolStripButtonStartClick);
			// 
			// toolStripButtonStop
			// 
			this.toolStripButtonStop.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonStop.Image = ((Image)(resources.GetObject("toolStripButtonStop.Image")));
			this.toolStripButtonStop.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonStop.Name = "toolStripButtonStop";
			this.toolStripButtonStop.Size = new Size(23, 22);
			this.toolStripButtonStop.ToolTipText = "Stop Auto Publishing";
			this.toolStripButtonStop.Click += new EventHandler(this.ToolStripButtonStop_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new Size(6, 25);
			// 
			// toolStripAboutButton
			// 
			this.toolStripAboutButton.Alignment = ToolStripItemAlignment.Right;
			this.toolStripAboutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripAboutButton.Image = Properties.Resources.help_menu;
			this.toolStripAboutButton.ImageTransparentColor = Color.Magenta;
			this.toolStripAboutButton.Name = "toolStripAboutButton";
			this.toolStripAboutButton.Size = new Size(23, 22);
			this.toolStripAboutButton.ToolTipText = "About";
			this.toolStripAboutButton.Click += new EventHandler(this.ToolStripAboutButton_Click);
			// 
			// toolStripButtonRefreshGlobal
			// 
			this.toolStripButtonRefreshGlobal.Alignment = ToolStripItemAlignment.Right;
			this.toolStripButtonRefreshGlobal.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRefreshGlobal.Image = ((Image)(resources.GetObject("toolStripButtonRefreshGlobal.Image")));
			this.toolStripButtonRefreshGlobal.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonRefreshGlobal.Name = "toolStripButtonRefreshGlobal";
			this.toolStripButtonRefreshGlobal.Size = new Size(23, 22);
			this.toolStripButtonRefreshGlobal.ToolTipText = "Refresh List";
			// 
			// publishSettingsButton
			// 
			this.publishSettingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.publishSettingsButton.Image = ((Image)(resources.GetObject("publishSettingsButton.Image")));
			this.publishSettingsButton.ImageTransparentColor = Color.Magenta;
			this.publishSettingsButton.Name = "publishSettingsButton";
			this.publishSettingsButton.Size = new Size(23, 22);
			this.publishSettingsButton.Text = "Publish Settings";
			this.publishSettingsButton.Click += new EventHandler(this.PublishSettingsButtonClick);
			// 
			// textBoxCmdLine
			// 
			this.textBoxCmdLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxCmdLine.Location = new Point(86, 409);
			this.textBoxCmdLine.Name = "textBoxCmdLine";
			this.textBoxCmdLine.ReadOnly = true;
			this.textBoxCmdLine.Size = new Size(786, 20);
			this.textBoxCmdLine.TabIndex = 7;
			// 
			// labelCmdLine
			// 
			this.labelCmdLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelCmdLine.AutoSize = true;
			this.labelCmdLine.Location = new Point(0, 412);
			this.labelCmdLine.Name = "labelCmdLine";
			this.labelCmdLine.Size = new Size(80, 13);
			this.labelCmdLine.TabIndex = 9;
			this.labelCmdLine.Text = "Command Line:";
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 10000;
			this.toolTip.InitialDelay = 300;
			this.toolTip.ReshowDelay = 100;
			// 
			// dataGridProgressColumn1
			// 
			this.dataGridProgressColumn1.HeaderText = "Progress, %";
			this.dataGridProgressColumn1.Name = "dataGridProgressColumn1";
			this.dataGridProgressColumn1.Width = 293;
			// 
			// PubCoreForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(884, 436);
			this.Controls.Add(this.textBoxCmdLine);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.labelCmdLine);
			this.Controls.Add(this.dataGridView);
			this.DoubleBuffered = true;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new Size(900, 400);
			this.Name = "PubCoreForm";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "CENTRO Core Client / 0";
			this.FormClosing += new FormClosingEventHandler(this.ClientApp_FormClosing);
			((ISupportInitialize)(this.dataGridView)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridPublishItemBindingSource)).EndInit();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
