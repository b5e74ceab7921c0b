/*
 * Tests the client's window, its publish list, its settings file and its plugin discovery, mostly
 * without running a publish. The form tests show a real PubCoreForm and reach its private fields
 * and methods through the Field and Call reflection helpers, so renaming any of those members
 * breaks these tests only at run time. The data tests build AppSettings on files inside a fresh
 * TestFolder. The plugin test points PubCorePath into such a folder, where only a Plugins
 * subfolder exists and no executable is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using pellenix.centro.core.client;
using pellenix.centro.core.client.source.common;
using pellenix.publisher.system;
using pellenix.publisher.system.exitCodeCollection;
using Xunit;

namespace CENTROCoreClient.Tests
{
    public class ClientTests
    {
        [Fact]
        public void MainWindowIsShownAndClosed()
        {
            using (var form = new PubCoreForm())
            {
                form.Show();
                // Pumps the pending window messages so the work queued by Show runs before the
                // title and the controls are checked.
                Application.DoEvents();
                Assert.Equal("CENTRO Core Client / 0", form.Text);

                // Worked example: words is 100 characters and path is 5 + 100 + 9 = 114, so an
                // 80-character cut gives pieces of 80 and 20, then 80 and 34. The path has no
                // spaces, so its split can only be a hard cut. The split in words falls right
                // after a space and keeps that space at the end of the first piece.
                string words = string.Concat(Enumerable.Repeat("word ", 20));
                string path = "/tmp/" + new string('a', 100) + "/part.stp";
                var wrapped = (string)Call(form, "WrapToolTipText", words + "\n" + path);
                // Each input line is wrapped on its own: the newline between them stays a break,
                // and no piece mixes text from both lines.
                Assert.Equal(new[] { words.Substring(0, 80), words.Substring(80), path.Substring(0, 80), path.Substring(80) }, wrapped.Split('\n'));

                ((ToolStripItem)Field(form, "fileStart")).PerformClick();
                // Clicking the menu's start item is expected to switch the toolbar into its
                // running state, with start disabled and stop enabled, even with nothing in the
                // list.
                Assert.False(((ToolStripItem)Field(form, "toolStripButtonStart")).Enabled);
                Assert.True(((ToolStripItem)Field(form, "toolStripButtonStop")).Enabled);
                form.Close();
            }
        }

        /// <summary>
        /// Drives the completion handler by hand with a prepared failed result and exit code, so no
        /// publish runs, and checks the log written beside the job's result file.
        /// </summary>
        [Fact]
        public void AFailedPublishWithLogSupportWritesTheExitCodeLog()
        {
            using (var form = new PubCoreForm())
            {
                form.Show();
                string source = TestFolder.File(TestFolder.Create(), "part.stp", 100);
                Call(form, "AddFiles", new List<string> { source });
                // AddFiles builds one row per path, so the first row's bound item is the
                // DataGridPublishItem for this source. Log support is switched on only after the
                // item exists, so the log has to follow the setting as it stands when completion
                // is handled.
                var item = (DataGridPublishItem)((DataGridView)Field(form, "dataGridView")).Rows[0].DataBoundItem;
                ((AppSettings)Field(form, "appSettings")).ImportParam.LogSupport = true;
                // A fixed start time makes the log's opening predictable: the label must be
                // followed directly by this time, with no separator.
                item.StartPublishTime = new DateTime(2026, 12, 12, 15, 30, 0);
                // The failure event and the exit code describe the same parameter error.
                var result = new PublishingResult(item.PublishJob);
                result.AddEvent(PublishingResult.EventType.FAILURE, PublishingResult.EventSource.PubCore, ErrorsAndWarnings.ErrorParameters, "no source");
                var exitCode = new ExitCode();
                exitCode.SetCode(ErrorsAndWarnings.ErrorParameters);

                // Arguments go in the order of the queue's PublishComplete handler, with a null
                // sender. The log is expected at the result path plus .exitcode.log and must name
                // the error by its enum name.
                Call(form, "QueuePublishComplete", null, item.ItemHandle, result, exitCode);

                string log = File.ReadAllText(item.PublishJob.Result + ".exitcode.log");
                Assert.StartsWith("Job creation time12/12/2026 15:30:00", log);
                Assert.Contains("error: ErrorParameters", log);
                form.Close();
            }
        }

        /// <summary>
        /// Reads a private instance field by name. A misspelt name makes GetField return null, so
        /// the test then fails with a NullReferenceException instead of a clear message.
        /// </summary>
        private static object Field(PubCoreForm form, string name)
        {
            return typeof(PubCoreForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a private instance method by name, with arguments matching its parameters in
        /// count and order. An exception thrown inside arrives wrapped in a
        /// TargetInvocationException, and an overloaded name makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        private static object Call(PubCoreForm form, string name, params object[] arguments)
        {
            return typeof(PubCoreForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        [Fact]
        public void PublishListSortsBySizeNumericallyBothWays()
        {
            // Sizes are added out of order so that neither direction matches insertion order:
            // 5000, 120000, 300 must become 300, 5000, 120000 ascending and the reverse
            // descending.
            string folder = TestFolder.Create();
            var settings = new AppSettings(Path.Combine(folder, "none.config"));
            var list = new PublishList();
            foreach (int size in new[] { 5000, 120000, 300 })
            {
                list.Add(new DataGridPublishItem(new FileInfo(TestFolder.File(folder, size + ".stp", size)), settings, list.Count));
            }
            // Sorting uses the descriptor of the displayed size text. The expected order still
            // follows SourceSize as numbers, so the list must not compare the formatted strings.
            PropertyDescriptor originalSize = TypeDescriptor.GetProperties(typeof(DataGridPublishItem))["GridOriginalSize"];

            ((IBindingList)list).ApplySort(originalSize, ListSortDirection.Ascending);
            Assert.Equal(new long[] { 300, 5000, 120000 }, list.Select(i => i.SourceSize));

            ((IBindingList)list).ApplySort(originalSize, ListSortDirection.Descending);
            Assert.Equal(new long[] { 120000, 5000, 300 }, list.Select(i => i.SourceSize));
            // The unit stays plural even for a single byte.
            Assert.Equal("1 Bytes", new DataGridPublishItem(new FileInfo(TestFolder.File(folder, "one.stp", 1)), settings, 0).GridOriginalSize);
        }

        [Fact]
        public void SavedSettingsComeBackFromTheNamedFile()
        {
            // The file has the application's config name but sits in a fresh folder, so the test
            // writes nowhere else.
            string configFile = Path.Combine(TestFolder.Create(), "CENTROCoreClient.exe.config");
            // Each setting gets a value of its own, so a field that is not saved or not read back
            // shows up as a mismatch.
            var saved = new AppSettings(configFile);
            var id = Guid.NewGuid();
            saved.ImportParam.ClientCredentials.AppID = id;
            saved.ImportParam.ClientCredentials.AppName = "Client";
            saved.ImportParam.SecretID = "secret";
            saved.ImportParam.DefaultDestination = false;
            saved.ImportParam.DestinationPath = "/tmp/dest";
            saved.ImportParam.ImageOutput = true;
            saved.ImportParam.ImageType = Common.OutputFormatImage.png;
            saved.ImportParam.ImageX = 640;
            saved.ImportParam.ImageY = 480;
            saved.ImportParam.LogSupport = true;
            saved.AppPosition = new System.Drawing.Point(180, 130);
            saved.AddFolderPath = "/tmp/cad";
            saved.SaveSettings(configFile);

            // A second instance on the same file sees only what SaveSettings wrote.
            var loaded = new AppSettings(configFile);
            Assert.Equal(id, loaded.ImportParam.ClientCredentials.AppID);
            Assert.Equal("Client", loaded.ImportParam.ClientCredentials.AppName);
            Assert.Equal("secret", loaded.ImportParam.SecretID);
            Assert.False(loaded.ImportParam.DefaultDestination);
            Assert.Equal("/tmp/dest", loaded.ImportParam.DestinationPath);
            Assert.True(loaded.ImportParam.ImageOutput);
            Assert.Equal(Common.OutputFormatImage.png, loaded.ImportParam.ImageType);
            Assert.Equal(640, loaded.ImportParam.ImageX);
            Assert.Equal(480, loaded.ImportParam.ImageY);
            Assert.True(loaded.ImportParam.LogSupport);
            Assert.Equal(new System.Drawing.Point(180, 130), loaded.AppPosition);
            Assert.Equal("/tmp/cad", loaded.AddFolderPath);

            // A sparse file holding only the client id and the position must still load, keep its
            // position, and survive a save and a reload. The id is written in Guid's default
            // hyphenated form.
            File.WriteAllText(configFile, "<configuration><appSettings><add key='ClientId' value='" + id + "'/>" +
                "<add key='PositionX' value='180'/><add key='PositionY' value='130'/></appSettings></configuration>");
            var sparse = new AppSettings(configFile);
            Assert.Equal(new System.Drawing.Point(180, 130), sparse.AppPosition);
            sparse.SaveSettings(configFile);
            Assert.Equal(new System.Drawing.Point(180, 130), new AppSettings(configFile).AppPosition);
        }

        [Fact]
        public void GetActionsListsThePluginDescribedBesidePubCore()
        {
            // The plugin description sits in a Plugins folder beside the PubCore path. PubCore.exe
            // itself is never created, so discovery needs only that folder.
            string folder = TestFolder.Create();
            Directory.CreateDirectory(Path.Combine(folder, "Plugins"));
            // The plugin element's attributes carry no namespace, while options and its children
            // are in the pubcore namespace. The Size option has no displayName, required or
            // description.
            File.WriteAllText(Path.Combine(folder, "Plugins", "watermark.xml"),
                "<plugin assembly='Watermark.dll' class='pellenix.publisher.plugins.Watermark' description='Stamps a text' isVisible='true'>" +
                "<options xmlns='http://www.pellenix.com/namespaces/pubcore'>" +
                "<option name='Text' displayName='Text' key='-text' type='string' required='true' description='Text' defaultValue='DRAFT'/>" +
                "<option name='Size' key='-size' type='float' defaultValue='1.5'/>" +
                "</options></plugin>");
            var parameters = new ImportParameters { PubCorePath = Path.Combine(folder, "PubCore.exe") };
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the decimal separator is a comma, so a culture-dependent parse would
            // read 1.5 as 15. The expected 1.5f means the parse must not use the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

            try
            {
                parameters.GetActions();
            }
            finally
            {
                // Restored in finally so that a throwing GetActions does not leave this thread in
                // de-DE for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            ActionData action = Assert.Single(parameters.Actions);
            // The expected name equals both the last part of the class name and the assembly file
            // name without its extension, so this test cannot tell which one it comes from.
            Assert.Equal("Watermark", action.ActionDisplayName);
            Assert.Equal("Watermark.dll", action.AssemblyPath);
            Assert.Equal(new[] { "-text", "-size" }, action.ActionOptionsList.Select(o => o.Key));
            // Values are typed by each option's type attribute: the string option keeps its text
            // and the float option becomes a float.
            Assert.Equal(new object[] { "DRAFT", 1.5f }, action.ActionOptionsList.Select(o => o.Value));
            Assert.Equal("DRAFT", new ActionOption { Value = "DRAFT" }.Value);
        }
    }
}
