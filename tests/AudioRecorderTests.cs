using Xunit;

namespace Nirvana.Tests
{
    /// <summary>
    /// Voice clips through AudioRecorder and the stand-in recorder.
    /// </summary>
    public class AudioRecorderTests
    {
        [Fact]
        public void RecordedClipPlaysBack()
        {
            AudioRecorder.Start();
            string path = AudioRecorder.Stop();
            Assert.True(AudioRecorder.PlayRecord(path));
            AudioRecorder.StopPlayRecord();
        }
    }
}
