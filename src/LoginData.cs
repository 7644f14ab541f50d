/*
 * Carries a login result, filled either from a Java object by AndroidChannelAgent.onLogin or from
 * JSON through CreateByJson. JsonUtility does not serialize Dictionary fields, so for JSON the
 * custom pairs arrive as two parallel string arrays that CreateByJson turns into the dictionary.
 * The obsolete fields only back their obsolete properties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Nirvana
{
    [Serializable]
    public class LoginData
    {
        #region 字段

        [SerializeField]
        private string accountId = string.Empty;
        [SerializeField]
        private string token = string.Empty;
        [SerializeField]
        private string userName = string.Empty;
        [SerializeField]
        private string error = string.Empty;
        [SerializeField]
        private string timeStamp = string.Empty;
        /// <summary>
        /// Public and serialized so JsonUtility fills them; index i of the key array pairs with
        /// index i of the value array.
        /// </summary>
        [SerializeField]
        public string[] customKeyArray;
        [SerializeField]
        public string[] customValueArray;
        /// <summary>
        /// Not serialized; filled by CreateByJson or replaced with the result of SetCustomArray
        /// through the CustomArray setter.
        /// </summary>
        private Dictionary<LoginKey, string> custom = new Dictionary<LoginKey, string>();
        [Obsolete]
        private string notNeedPhp = string.Empty;

        [Obsolete]
        private string accountType = string.Empty;

        [Obsolete]
        private string fcmFlag = string.Empty;

        #endregion
        
        internal static LoginData CreateByJson(string jsonData)
        {
            LoginData loginData = JsonUtility.FromJson<LoginData>(jsonData);
            if (loginData.customKeyArray != null && loginData.customValueArray != null)
            {
                // Pairs are taken up to the shorter array: 3 keys and 2 values give 2 entries. A
                // key that is not a LoginKey name makes Enum.Parse throw, and a repeated key makes
                // Add throw.
                for(int i = 0; i < loginData.customKeyArray.Length && i < loginData.customValueArray.Length; ++i)
                {
                    LoginKey key = (LoginKey)Enum.Parse(typeof(LoginKey), loginData.customKeyArray[i]);
                    string value = loginData.customValueArray[i];
                    loginData.custom.Add(key, value);
                }
            }
            return loginData;
        }

        public override string ToString()
        {
            // Reports the lengths of the two custom arrays, 0 when an array is null, rather than
            // their contents.
            return string.Format("Nirvana.LoginData:\naccountId={0}\ntoken={1}\nuserName={2}\nerror={3}\ntimeStamp={4}\ncustomArrayCount={5}\ncustomArrayCount={6}"
                ,accountId, token, userName, error, timeStamp,
                customKeyArray != null ? customKeyArray.Length : 0,
                customValueArray != null ? customValueArray.Length : 0);
        }
        #region 属性定义
        public Dictionary<LoginKey, string> CustomArray
        {
            get { return custom; }
            internal set { custom = value; }
        }
        
        /// <summary>
        /// Probes LoginKey values 0 to 4 by string: "" + (LoginKey)i gives that value's member
        /// name, and each name found with containsKey is read with get. Keys in the map outside
        /// those five names are ignored.
        /// </summary>
        internal Dictionary<LoginKey, string> SetCustomArray( AndroidJavaObject map)
        {
            Dictionary<LoginKey, string> customArray = new Dictionary<LoginKey, string>();
            for (int i = 0; 5 > i; ++i)
            {
                if (map.Call<bool>("containsKey", "" + (LoginKey)i))
                {
                    customArray.Add((LoginKey)i, map.Call<string>("get", "" + (LoginKey)i));
                }
            }
            return customArray;
        }

        public string AccountId
        {
            get { return accountId; }
            internal set { accountId = value; }
        }

        public string Token
        {
            get { return token ; }
            internal set { token = value; }
        }

        public string UserName
        {
            get { return userName; }
            internal set { userName = value; }
        }

        public string Error
        {
            get { return error; }
            internal set { error = value; }
        }

        public string TimeStamp
        {
            get { return timeStamp; }
            internal set { timeStamp = value; }
        }

        [Obsolete]
        public string NotNeedPhp
        {
            get { return notNeedPhp; }
            internal set{ notNeedPhp = value; }
        }

        [Obsolete]
        public string AccountType
        {
            get { return accountType; }
            internal set { accountType = value; }
        }

        [Obsolete]
        public string FcmFlag
        {
            get { return fcmFlag; }
            internal set { fcmFlag = value; }
        }

        public string[] DynamicParams { get; internal set; }
        #endregion
    }
}
