/*
 * Edits an ImportParameters object in place. The constructor takes the caller's object (or creates
 * one), fills in a default PubCore path and subscribes to its change events. It then points the
 * designer's binding sources, the image-type combo and the execution-time column at that live
 * object. The browse handlers write chosen paths straight into the parameters rather than into the
 * text boxes. Selecting a row in the actions grid swaps the options grid to that action's option
 * list. The subscription made in the constructor is removed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using pellenix.centro.core.client.source.common;
using System.IO;
using System.Drawing;
using pellenix.publisher.system;
using System.Reflection;
using pellenix.licensing;

// PublishingSettings : manages the settings used for converting an archive file by PubCore
namespace pellenix.centro.core.client
    {
    // Manages publishing setting
    public partial class PublishingSettings : Form
        {

        /// <summary>
        /// Every designer binding uses OnPropertyChanged, so edits land in this object while the
        /// user types, and nothing in this form restores earlier values on Cancel.
        /// </summary>
        ImportParameters m_importParameters;
        /// <summary>
        /// Assigning a value only swaps the field: BindSettings is not rerun and the
        /// PropertyChanged subscription stays on the earlier object.
        /// </summary>
        public ImportParameters ImportParameters
            {
            get { return m_importParameters; }
            set { m_importParameters = value; }
            }


        // Implement PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        // The PropertyChanged event could be directly raised by other objects, using this SAFE method
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
            {
            // The handler is copied to a local first, so a subscriber removed between the null
            // test and the call cannot cause a null invocation.
            PropertyChangedEventHandler ev = PropertyChanged;
            // Re-raises with the form as sender; when no args are given, a property name is built
            // from sender.ToString().
            if (ev != null)
                { ev(this, propertyChangedEventArgs ?? new PropertyChangedEventArgs(sender.ToString())); }
            }



        public PublishingSettings(ImportParameters currParameters)
            {

            // A null argument gives a fresh ImportParameters, which the caller can reach only
            // through the ImportParameters property.
            m_importParameters = currParameters ?? new ImportParameters();

            // The default is PubCore.exe beside the executing assembly, e.g. "dir\client.dll"
            // gives "dir\PubCore.exe".
            if (String.IsNullOrWhiteSpace(m_importParameters.PubCorePath))
                m_importParameters.PubCorePath = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "PubCore.exe");
                    
            m_importParameters.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);

            // InitializeComponent gives the binding sources only types as DataSource, which serve
            // as a column/property schema. BindSettings must run afterwards to swap in the live
            // instances.
            InitializeComponent();

            BindSettings();
            }

        protected override void OnFormClosed(FormClosedEventArgs e)
            {
            m_importParameters.PropertyChanged -= OnPropertyChanged;
            base.OnFormClosed(e);
            }

        private void BindSettings()
            {
            importParametersBindingSource.DataSource = m_importParameters;
            credentialsBindingSource.DataSource = m_importParameters.ClientCredentials;
            // This source feeds dataGridActions; the actionsBindingSource chained to "Actions" in
            // the designer is not attached to any grid.
            actionDataBindingSource.DataSource = m_importParameters.Actions;

            cbImgOutput.DataSource = GetImageBindingList();
            cbImgOutput.DisplayMember = "Label";
            cbImgOutput.Name = "ImageTypeHelper";
            cbImgOutput.ValueMember = "ImageTypeCode";
            // SelectedValue carries the ImageTypeCode of the chosen item. Enabled follows
            // ImageOutput, the same rule the designer applies to the size fields and labels.
            cbImgOutput.DataBindings.Add("SelectedValue", m_importParameters, "ImageType", false, DataSourceUpdateMode.OnPropertyChanged);
            cbImgOutput.DataBindings.Add("Enabled", m_importParameters, "ImageOutput", false, DataSourceUpdateMode.OnPropertyChanged);

            // Replaces the designer's type-only source, so combo cells show Label and store
            // ExecTimeTypeCode into each action's ExecutionTime.
            columnExecutionTime.DataSource = GetExecutionTimeBindingList();
            }


        /// <summary>
        /// Builds a new list on each call, with one entry per offered execution time.
        /// </summary>
        private BindingList<ExecTimeTypeHelper> GetExecutionTimeBindingList()
            {
            BindingList<ExecTimeTypeHelper> bindingList = new BindingList<ExecTimeTypeHelper>
                {
                    new ExecTimeTypeHelper("Before Publishing", ActionBase.ExecutionTime.BeforePublish),
                    new ExecTimeTypeHelper("After Publishing", ActionBase.ExecutionTime.AfterPublish),
                    new ExecTimeTypeHelper("Before & After", ActionBase.ExecutionTime.All)
                };
            return bindingList;
            }

        /// <summary>
        /// Builds a new list on each call, with five image formats; the label is what the combo
        /// shows.
        /// </summary>
        private BindingList<ImageTypeHelper> GetImageBindingList()
            {
            BindingList<ImageTypeHelper> bindingList = new BindingList<ImageTypeHelper>
                {
                    new ImageTypeHelper("Bitmap (*.BMP)", Common.OutputFormatImage.bmp),
                    new ImageTypeHelper("Graphics Interchange Format (*.GIF)", Common.OutputFormatImage.gif),
                    new ImageTypeHelper("Lossy JPEG compression (*.JPG)", Common.OutputFormatImage.jpeg),
                    new ImageTypeHelper("Portable Network Graphics (*.PNG)", Common.OutputFormatImage.png),
                    new ImageTypeHelper("Tagged Image File Format (*.TIFF)", Common.OutputFormatImage.tiff)
                };
            return bindingList;
            }

        private void browseDestinationFolderButtonClick(object sender, EventArgs e)
            {
            folderBrowserDialog.Description = "Select Destination Folder";
            folderBrowserDialog.ShowNewFolderButton = true;
            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
                {
                m_importParameters.DestinationPath = folderBrowserDialog.SelectedPath;
                }
            }

        private void browseLogPathClick(object sender, EventArgs e)
            {
            openFileDialog.Title = "Select Log file for publishing";
            // CheckFileExists is off, so a log file that does not exist yet can be named.
            openFileDialog.CheckFileExists = false;
            openFileDialog.Filter = "TXT File (*.txt)|*.txt";
            // Starts in the folder of the current log path text, or else in the assembly's folder;
            // GetDirectoryName of a file path yields its folder.
            openFileDialog.InitialDirectory = Path.GetDirectoryName(String.IsNullOrEmpty(logPathTextBox.Text) ? Assembly.GetExecutingAssembly().Location : logPathTextBox.Text);
            openFileDialog.Multiselect = false;
            // Clearing FileName matters because the same dialog is shared with the PubCore browse,
            // which sets it to PubCore.exe.
            openFileDialog.FileName = "";
            DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
                {
                m_importParameters.LogPath = openFileDialog.FileName;
                }
            }

         private void browseOutputFolderButton_Click(object sender, EventArgs e)
            {
            folderBrowserDialog.Description = "Select Output Folder";
            folderBrowserDialog.ShowNewFolderButton = true;
            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
                {
                m_importParameters.OutputPath = folderBrowserDialog.SelectedPath;
                }
            }

        private void browsePubCorePathButtonClick(object sender, EventArgs e)
            {
            // The shared dialog keeps whatever the log browse left behind, so each handler sets
            // every property it relies on.
            openFileDialog.Title = "Select PubCore.exe for publishing";
            openFileDialog.FileName = "PubCore.exe";
            openFileDialog.CheckFileExists = true;
            openFileDialog.InitialDirectory = Path.GetDirectoryName(String.IsNullOrEmpty(m_importParameters.PubCorePath) ? Assembly.GetExecutingAssembly().Location : m_importParameters.PubCorePath);
            openFileDialog.Filter = "Pub Core executable file (PubCore.exe)|PubCore.exe";
            openFileDialog.Multiselect = false;
            DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
                {
                m_importParameters.PubCorePath = openFileDialog.FileName;
                }
            }

        private void buttonCancel_Click(object sender, EventArgs e)
            {
            // The button's DialogResult is already Cancel, so closing returns that to ShowDialog.
            this.Close();
            }

        private void chkDestinationDefault_CheckedChanged(object sender, EventArgs e)
            {
            // When the default destination is checked, the custom folder box and its browse button
            // are disabled.
            destinationFolderTextBox.Enabled = !chkDestinationDefault.Checked;
            browseDestinationFolderButton.Enabled = !chkDestinationDefault.Checked;
            }

        private void chkOutputDefault_CheckedChanged(object sender, EventArgs e)
            {
            outputFolderTextBox.Enabled = !chkOutputDefault.Checked;
            browseOutputFolderButton.Enabled = !chkOutputDefault.Checked;
            }

        private void dataGridActions_SelectionChanged(object sender, EventArgs e)
            {
            BindingSource bindingSource = null;
            if (dataGridActions.SelectedRows.Count > 0)
                {
                // MultiSelect is off, so there is at most one selected row.
                DataGridViewRow selectedRow = dataGridActions.SelectedRows[0];
                bindingSource = new BindingSource();
                // The cast expects each bound row item to be an ActionData, as set up by
                // BindSettings.
                bindingSource.DataSource = ((ActionData)selectedRow.DataBoundItem).ActionOptionsList;

                // Index 2 is columnExecutionTime, going by the designer's AddRange order. The
                // current cell moves there only when it is not already that cell.
                if (dataGridActions.CurrentCell != selectedRow.Cells[2])
                    dataGridActions.CurrentCell = selectedRow.Cells[2] as DataGridViewComboBoxCell;
                }
            // With no selected row this is null, which empties the options grid.
            dataGridActionOptions.DataSource = bindingSource;
            }

        private void dataGridActionOptions_SelectionChanged(object sender, EventArgs e)
            {
            if (dataGridActionOptions.SelectedCells.Count > 0)
                {
                // Deselects the first selected cell each time the option selection changes.
                dataGridActionOptions.SelectedCells[0].Selected = false;
                }
            }

        private void refreshActionButton_Click(object sender, EventArgs e)
            {
            // GetActions reloads the action list. The binding source is then re-pointed, since
            // Actions may now refer to a different object.
            m_importParameters.GetActions();
            actionDataBindingSource.DataSource = m_importParameters.Actions;
            }

        private void toolTipSettings_Popup(object sender, PopupEventArgs e)
            {
            // A control's Tag becomes the tooltip title; controls without a Tag get the generic
            // title back, since the previous popup may have changed it.
            Control control = e.AssociatedControl;
            if (control != null && control.Tag != null)
                toolTipSettings.ToolTipTitle = control.Tag.ToString();
            else
                toolTipSettings.ToolTipTitle = "Publishing Settings";
            }
        }
    }
