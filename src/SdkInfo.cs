/*
 * Holds SDK display settings that flow from Java into C#: AndroidChannelAgent.GetSdkInfo
 * overwrites the single shared ChannelAgent.SdkData through FillAndroidDataSource, and the game
 * reads it through read-only properties. CreateByJson offers a JSON path through JsonUtility.
 */
using System;
using UnityEngine;

namespace Nirvana
{
    [Serializable]
    public class SdkInfo
    {
        [SerializeField]
        private int facebookShow;

        [SerializeField]
        private int morePayShow;

        [SerializeField]
        private int facebookEffectShow;

        [SerializeField]
        private int evalShow;

        [SerializeField]
        private string sdkInfoZoneId;

        /// <summary>
        /// Starts true, so IsReady reports true before any data has been fetched from Java.
        /// </summary>
        [SerializeField]
        private bool isSDKInfoReady = true;

        internal SdkInfo() { }

        internal static SdkInfo CreateByJson(string jsonData)
        {
            return JsonUtility.FromJson<SdkInfo>(jsonData);
        }

        /// <summary>
        /// Overwrites all six fields from the Java object's getters.
        /// </summary>
        internal void FillAndroidDataSource(AndroidJavaObject javaSdkInfo)
        {
            // Each getter is a separate JNI call; if one throws, the fields already assigned keep
            // their new values and the rest keep their old ones.
            facebookShow = javaSdkInfo.Call<int>("GetFacebookShow");
            morePayShow = javaSdkInfo.Call<int>("GetMorePayShow");
            facebookEffectShow = javaSdkInfo.Call<int>("GetFacebookEffectShow");
            evalShow = javaSdkInfo.Call<int>("GetEvalShow");
            sdkInfoZoneId = javaSdkInfo.Call<string>("GetSDKInfoZoneId");
            isSDKInfoReady = javaSdkInfo.Call<bool>("GetSDKInfoReady");
        }

        public int FacebookShow
        {
            get { return facebookShow; }
        }

        public int MorePayShow
        {
            get { return morePayShow; }
        }

        public int FacebookEffectShow
        {
            get { return facebookEffectShow; }
        }

        public int EvalShow
        {
            get { return evalShow; }
        }

        public string ZoneId
        {
            get { return sdkInfoZoneId; }
        }

        public bool IsReady
        {
            get { return isSDKInfoReady; }
        }

    }
}
