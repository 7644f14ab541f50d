// Stand-in for the phone's voice recorder, a device that is not here: no sound is recorded.
using System;
using System.IO;

namespace com.nirvana.nativeaccess
{
    /// <summary>
    /// Records one voice clip at a time into a file in the temp folder, and plays a clip's file.
    /// </summary>
    public static class AudioRecorder
    {
        private static bool recording;

        public static bool start()
        {
            recording = true;
            Console.WriteLine("recorder: recording");
            return true;
        }

        /// <summary>
        /// Ends the clip and answers its file's path, or an empty string when none was recorded.
        /// </summary>
        public static string stop()
        {
            if (!recording)
            {
                Console.WriteLine("recorder: nothing was recording");
                return string.Empty;
            }
            recording = false;
            string path = Path.GetTempFileName();
            Console.WriteLine("recorder: clip written to " + path);
            return path;
        }

        public static bool playRecord(string path)
        {
            bool found = File.Exists(path);
            Console.WriteLine(found ? "recorder: playing " + path : "recorder: no clip at " + path);
            return found;
        }

        public static void stopPlayRecord()
        {
            Console.WriteLine("recorder: playback stopped");
        }
    }
}
