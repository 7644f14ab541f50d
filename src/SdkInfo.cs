using UnityEngine;

namespace Nirvana
{
    /// <summary>
    /// Platform display flags and zone, read back from the Java side on each GetSDKInfo call.
    /// </summary>
    [SerializeField]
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
        /// Starts true so a fresh instance reports ready before the first fetch.
        /// </summary>
        [SerializeField]
        private bool isSDKInfoReady = true;

        internal SdkInfo() { }

        internal static SdkInfo CreateByJson(string jsonData)
        {
            SdkInfo sdkInfo = JsonUtility.FromJson<SdkInfo>(jsonData);
            return sdkInfo;
        }

        /// <summary>
        /// Overwrites all six fields from the Java object's getters; the parameter holds the SDK
        /// info object, not a user.
        /// </summary>
        internal void FillAndroidDataSource(AndroidJavaObject javaUserInfo)
        {
            facebookShow = javaUserInfo.Call<int>("GetFacebookShow");
            morePayShow = javaUserInfo.Call<int>("GetMorePayShow");
            facebookEffectShow = javaUserInfo.Call<int>("GetFacebookEffectShow");
            evalShow = javaUserInfo.Call<int>("GetEvalShow");
            sdkInfoZoneId = javaUserInfo.Call<string>("GetSDKInfoZoneId");
            isSDKInfoReady = javaUserInfo.Call<bool>("GetSDKInfoReady");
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
