using System.Collections.Generic;
using System.IO;
using pellenix.publisher.system;
using pellenix.publisher.system.exitCodeCollection;
using Xunit;

namespace CENTROCoreClient.Tests
{
    public class PublisherPublicTests
    {
        [Fact]
        public void ExitCodeTellsErrorsFromWarnings()
        {
            var warned = new ExitCode();
            warned.SetCode(ErrorsAndWarnings.WarningActionNotRun);
            Dictionary<ErrorsAndWarnings, string> warnings;
            Assert.True(warned.SuccessWithWarnings());
            Assert.False(warned.Failed());
            Assert.True(warned.GetWarningsWithDescriptions(out warnings));
            Assert.Equal(ErrorsAndWarnings.WarningActionNotRun, Assert.Single(warnings).Key);

            var failed = new ExitCode();
            failed.SetCode(ErrorsAndWarnings.ErrorParameters | ErrorsAndWarnings.WarningActionNotRun);
            var error = default(KeyValuePair<ErrorsAndWarnings, string>);
            Assert.True(failed.Failed());
            Assert.False(failed.SuccessWithWarnings());
            Assert.True(failed.GetErrorWithDescription(ref error));
            Assert.Equal(ErrorsAndWarnings.ErrorParameters, error.Key);
            Assert.Equal(error.Value, failed.ErrorDescription());

            var unknown = new ExitCode();
            unknown.SetCode((ErrorsAndWarnings)0x80);
            Assert.False(unknown.IsValid);
            Assert.True(failed.IsValid);
        }

        [Fact]
        public void MessageLinesCarryTypeQueryVerbAndParameters()
        {
            CoreMessage ask = CoreMessage.Parse("ASK:3 NO Overwrite it?");
            Assert.Equal(CoreMessageType.ASK, ask.MessageType);
            Assert.Equal(3, ask.QueryId);
            Assert.Equal(CoreMessageVerbs.NO, ask.Verb);
            Assert.Equal("Overwrite it?", ask.Parameters);
            Assert.Equal("REPLY:3 YES", new CoreMessage(CoreMessageType.REPLY, 3, CoreMessageVerbs.YES, "").ToString());

            CoreMessage progress = CoreMessage.Parse("PROGRESS ON 0.25");
            Assert.Equal(0, progress.QueryId);
            Assert.Equal("0.25", progress.Parameters);

            Assert.Null(CoreMessage.Parse("converting part.stp"));
        }

        [Fact]
        public void MissingResultFileReadsAsAFailure()
        {
            PublishingResult result = PublishingResult.Read(Path.Combine(TestFolder.Create(), "none.xml"));

            Assert.False(result.Result);
            Assert.Equal("Unspecified error", result.ErrorDescription);
        }
    }
}
