/*
 * Runs real publishing through QueueSupplier against the PubCore.exe in the test output folder.
 * The tests check the destination file, the result file, the failure reports and the job
 * description that a run produces. Settings builds AppSettings on a config file that does not
 * exist, with or without client credentials. Publish feeds one DataGridPublishItem to a fresh
 * queue, blocks until PublishComplete fires, and hands back the result and the exit code. The last
 * test uses no queue and only checks the destination that UpdateJob picks for a 3D source.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using pellenix.centro.core.client;
using pellenix.centro.core.client.source.common;
using pellenix.publisher.system;
using pellenix.publisher.system.exitCodeCollection;
using Xunit;

namespace CENTROCoreClient.Tests
{
    public class PublishingTests
    {
        /// <summary>
        /// Must equal the namespace the job and result documents use, or every Element lookup below
        /// gives null.
        /// </summary>
        private static readonly XNamespace Ns = "http://www.pellenix.com/namespaces/pubcore";

        private static AppSettings Settings(bool credentials)
        {
            // none.config is never created, so the settings start from what AppSettings uses when
            // its file is missing.
            var settings = new AppSettings(Path.Combine(TestFolder.Create(), "none.config"));
            settings.ImportParam.PubCorePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PubCore.exe");
            // Without credentials, the id, name and secret stay as AppSettings leaves them. The
            // second test relies on this to stop publishing early.
            if (credentials)
            {
                settings.ImportParam.ClientCredentials.AppID = Guid.NewGuid();
                settings.ImportParam.ClientCredentials.AppName = "Client";
                settings.ImportParam.SecretID = "secret";
            }
            return settings;
        }

        /// <summary>
        /// Publishes one item through a queue; inspect runs before the queue is disposed, which removes the job file.
        /// </summary>
        private static Tuple<PublishingResult, ExitCode> Publish(DataGridPublishItem item, AppSettings settings, Action inspect = null)
        {
            PublishingResult result = null;
            ExitCode exitCode = null;
            using (var done = new ManualResetEvent(false))
            using (var queue = new QueueSupplier { ImpSettings = settings.ImportParam })
            {
                // Only the completion event carries data the tests need, so start and progress get
                // empty handlers.
                queue.PublishStart += delegate { };
                queue.UpdateProgress += delegate { };
                // The queue may raise this handler on another thread. result and exitCode are read
                // here only after done is set.
                queue.PublishComplete += (q, id, res, code) => { result = res; exitCode = code; done.Set(); };
                queue.AddRequest(item);
                // A run that never completes fails after 60 seconds instead of blocking. The
                // assert then throws before inspect runs or anything is returned.
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
                if (inspect != null) inspect();
            }
            return Tuple.Create(result, exitCode);
        }

        [Fact]
        public void PublishingWritesTheDestinationAndTheResult()
        {
            // The source is 5000 bytes so that the sizes can be compared: the PubCore used here is
            // expected to write a destination of the same length.
            string source = TestFolder.File(TestFolder.Create(), "part.stp", 5000);
            AppSettings settings = Settings(true);
            var item = new DataGridPublishItem(new FileInfo(source), settings, 0);

            Tuple<PublishingResult, ExitCode> published = Publish(item, settings);

            Assert.True(published.Item1.Result);
            Assert.True(published.Item2.Success());
            // The destination is the source path plus .3D, in the same folder.
            Assert.Equal(5000, new FileInfo(source + ".3D").Length);
            Assert.Equal("success", (string)XDocument.Load(item.PublishJob.Result).Root.Element(Ns + "status"));
            // DestinationSize is in MB: 5000 bytes is 5000 / 1048576, about 0.00477, and scaling
            // back by 1024 * 1024 must give 5000 to three decimal places.
            Assert.Equal(5000, published.Item1.DestinationSize * 1024 * 1024, 3);
        }

        [Fact]
        public void PublishingStoppedBeforePubCoreFailsWithItsReason()
        {
            string source = TestFolder.File(TestFolder.Create(), "part.stp", 100);
            AppSettings settings = Settings(false);
            var item = new DataGridPublishItem(new FileInfo(source), settings, 0);

            Tuple<PublishingResult, ExitCode> published = Publish(item, settings);

            // Missing credentials fail the job before PubCore is started, so no destination
            // appears and the reason reaches ErrorDetails.
            Assert.False(published.Item1.Result);
            Assert.True(published.Item2.Failed());
            Assert.Contains("credentials are incomplete", published.Item1.ErrorDetails);
            Assert.False(File.Exists(source + ".3D"));

            settings = Settings(true);
            item = new DataGridPublishItem(new FileInfo(source), settings, 0);
            // The job file path lies under the source file as if that file were a folder, so
            // writing the description cannot succeed. The message must appear exactly once, so the
            // failure is not reported twice.
            item.PublishJob.JobDescXmlFile = Path.Combine(source, "job.xml");
            published = Publish(item, settings);
            Assert.False(published.Item1.Result);
            Assert.Single(Regex.Matches(published.Item1.ErrorDetails, "Generation of publishing job description XML failed"));
        }

        [Fact]
        public void JobXmlHoldsTheChosenOutputsAndTheEnabledAction()
        {
            string folder = TestFolder.Create();
            string source = TestFolder.File(folder, "part.stp", 100);
            Directory.CreateDirectory(Path.Combine(folder, "Plugins"));
            File.WriteAllText(Path.Combine(folder, "Plugins", "stamp.xml"),
                "<plugin assembly='Stamp.dll' class='pellenix.publisher.plugins.Stamp' description='Stamps' isVisible='true'>" +
                "<options xmlns='http://www.pellenix.com/namespaces/pubcore'><option name='Text' key='-text' type='string' defaultValue='DRAFT'/></options></plugin>");
            AppSettings settings = Settings(true);
            settings.ImportParam.ImageOutput = true;
            settings.ImportParam.ImageType = Common.OutputFormatImage.png;
            settings.ImportParam.ImageX = 64;
            settings.ImportParam.ImageY = 48;
            settings.ImportParam.PartListOutput = true;
            // GetActions reads the Plugins folder beside this temporary path. Afterwards the path
            // goes back to the real PubCore so the queue can start it.
            settings.ImportParam.PubCorePath = Path.Combine(folder, "PubCore.exe");
            settings.ImportParam.GetActions();
            // Single throws unless exactly one action was found.
            settings.ImportParam.Actions.Single().IsEnabled = true;
            settings.ImportParam.PubCorePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PubCore.exe");
            var item = new DataGridPublishItem(new FileInfo(source), settings, 0);

            XElement job = null;
            // The job file is read inside the callback, while the queue still exists.
            Publish(item, settings, () => job = XDocument.Load(item.PublishJob.JobDescXmlFile).Root);

            // Expected image output: width 64 and height 48 as text, the png choice as the MIME
            // type image/png, and a path beside the source with .png appended.
            XElement image = job.Element(Ns + "output").Element(Ns + "image");
            Assert.Equal(new[] { "64", "48", "image/png", source + ".png" },
                new[] { (string)image.Attribute("width"), (string)image.Attribute("height"), (string)image.Attribute("format"), image.Value });
            // The part list goes beside the source, as the source's full name plus _partlist.xml.
            Assert.Equal(source + "_partlist.xml", (string)job.Element(Ns + "output").Element(Ns + "partlist"));
            // The enabled plugin appears under prePublishing as an extern element. Its assembly
            // child carries the class, and its option holds the defaultValue.
            XElement action = job.Element(Ns + "prePublishing").Element(Ns + "extern");
            Assert.Equal("pellenix.publisher.plugins.Stamp", (string)action.Element(Ns + "assembly").Attribute("class"));
            Assert.Equal("DRAFT", (string)action.Element(Ns + "options").Element(Ns + "option"));
        }

        [Fact]
        public void UpdateJobOnA3DSourceNamesTheNextPublishedFile()
        {
            string folder = TestFolder.Create();
            // Folder state: model.3D, plus Published copies numbered 1 and 3, with no unnumbered
            // Published copy yet.
            string first = TestFolder.File(folder, "model.3D", 10);
            string published = TestFolder.File(folder, "model - Published (1).3D", 10);
            TestFolder.File(folder, "model - Published (3).3D", 10);
            AppSettings settings = Settings(true);

            // From model.3D with no unnumbered copy present, the destination is the unnumbered
            // name, whatever numbered copies exist.
            var job = new PublishJob(first, settings.ImportParam);
            job.UpdateJob(settings.ImportParam);
            Assert.Equal(Path.Combine(folder, "model - Published.3D"), (string)job.XML.Root.Element(Ns + "destination"));

            // From the copy numbered 1, the next name is 4: one past the highest number present,
            // not the free number 2.
            job = new PublishJob(published, settings.ImportParam);
            job.UpdateJob(settings.ImportParam);
            Assert.Equal(Path.Combine(folder, "model - Published (4).3D"), (string)job.XML.Root.Element(Ns + "destination"));

            // Once the unnumbered copy exists, model.3D also gets number 4.
            TestFolder.File(folder, "model - Published.3D", 10);
            job = new PublishJob(first, settings.ImportParam);
            job.UpdateJob(settings.ImportParam);
            Assert.Equal(Path.Combine(folder, "model - Published (4).3D"), (string)job.XML.Root.Element(Ns + "destination"));
        }
    }
}
