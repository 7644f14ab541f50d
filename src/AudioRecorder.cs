/*
 * Wraps static methods of a Java audio recorder class, recording with Start and Stop and playing a
 * file by path with PlayRecord and StopPlayRecord, all through one lazily created
 * AndroidJavaClass.
 */
using UnityEngine;

namespace Nirvana
{
    public static class AudioRecorder
    {
        private static AndroidJavaClass audioRecorderClass;

        public static void Start()
        {
            // The boolean returned by the Java start is discarded.
            GetAudioRecorder().CallStatic<bool>("start");
        }

        public static string Stop()
        {
            return GetAudioRecorder().CallStatic<string>("stop");
        }

        public static bool PlayRecord(string path)
        {
            return GetAudioRecorder().CallStatic<bool>("playRecord", path);
        }

        public static void StopPlayRecord()
        {
            GetAudioRecorder().CallStatic("stopPlayRecord");
        }

        private static AndroidJavaClass GetAudioRecorder()
        {
            if(audioRecorderClass == null)
            {
                audioRecorderClass = new AndroidJavaClass("com.nirvana.nativeaccess.AudioRecorder");
            }
            return audioRecorderClass;
        }
    }

}
