using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace pellenix.centro.core.client
{
    /// <summary>
    /// Shows a job, result or log file read-only
    /// </summary>
    public class XmlViewer : Form
    {
        private TextBox textBoxContent;
        private Button buttonOK;

        /// <summary>
        /// Reads the file; DialogResult is OK once it is read
        /// </summary>
        public XmlViewer(string fileName, string title)
        {
            InitializeComponent();
            Text = string.Format("{0} - {1}", title, fileName);
            try
            {
                // FileShare.ReadWrite lets the file open while another process still has it open
                // for writing, such as a log being written.
                using (var reader = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // Turning "\r\n" into "\n" first means both Unix and Windows line ends end up
                    // as one NewLine each, with no doubled "\r".
                    textBoxContent.Text = reader.ReadToEnd().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                }
                // Reached only after a full read. On failure DialogResult stays None, so the
                // caller can skip showing the form.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unable to read file [{0}]:{1}{2}", fileName, Environment.NewLine, ex.Message), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            textBoxContent = new TextBox();
            buttonOK = new Button();
            SuspendLayout();
            textBoxContent.Dock = DockStyle.Fill;
            textBoxContent.Multiline = true;
            textBoxContent.ReadOnly = true;
            textBoxContent.ScrollBars = ScrollBars.Both;
            textBoxContent.WordWrap = false;
            textBoxContent.TabStop = false;
            textBoxContent.Font = new Font(FontFamily.GenericMonospace, 9F);
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Text = "OK";
            AcceptButton = buttonOK;
            CancelButton = buttonOK;
            ClientSize = new Size(700, 500);
            Controls.Add(textBoxContent);
            Controls.Add(buttonOK);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
