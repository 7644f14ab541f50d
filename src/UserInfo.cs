/*
 * Holds the player's role and account details that flow from C# to Java, the reverse of SdkInfo.
 * The game updates the shared ChannelAgent.UserData through the public setters from its
 * UserInfoRefreshAction, and AndroidChannelAgent.OnUserInfoGet then copies it into a new Java
 * UserInfo with FillAndroidDataSource before Login, Logout, Charge, Pay and BehaviourTrigger.
 */
using System;
using UnityEngine;

namespace Nirvana
{
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// No field has an initializer, so anything the game never sets is sent as 0 for ints and
        /// null for strings.
        /// </summary>
        [SerializeField]
        private int roleId;

        [SerializeField]
        private string roleName;

        [SerializeField]
        private int roleLevel;

        [SerializeField]
        private string profession;

        [SerializeField]
        private int zoneId;

        [SerializeField]
        private string zoneName;

        [SerializeField]
        private int currency;

        [SerializeField]
        private int diamond;

        [SerializeField]
        private int vip;

        [SerializeField]
        private string partyName;

        [SerializeField]
        private string sign;
        
        [SerializeField]
        private string accountId;

        [SerializeField]
        private string loginUrl;

        [SerializeField]
        private string chargeUrl;

        [SerializeField]
        private string ip;

        /// <summary>
        /// Kept as a string and passed on as-is; nothing here parses or formats it.
        /// </summary>
        [SerializeField]
        private string roleCreateTime;

        #region 属性定义
        public int RoleId
        {
            get { return roleId; }
            set { roleId = value; }
        }

        public string RoleName
        {
            get { return roleName; }
            set { roleName = value; }
        }

        public int RoleLevel
        {
            get { return roleLevel; }
            set { roleLevel = value; }
        }

        public string Profession
        {
            get { return profession; }
            set { profession = value; }
        }

        public int ZoneId
        {
            get { return zoneId; }
            set { zoneId = value; }
        }

        public string ZoneName
        {
            get { return zoneName; }
            set { zoneName = value; }
        }

        public int Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        public int Diamond
        {
            get { return diamond; }
            set { diamond = value; }
        }

        public int Vip
        {
            get { return vip; }
            set { vip = value; }
        }

        public string PartyName
        {
            get { return partyName; }
            set { partyName = value; }
        }

        public string Sign
        {
            get { return sign; }
            set { sign = value; }
        }

        public string AccountId
        {
            get { return accountId; }
            set { accountId = value; }
        }

        public string LoginUrl
        {
            get { return loginUrl; }
            set { loginUrl = value; }
        }

        public string ChargeUrl
        {
            get { return chargeUrl; }
            set { chargeUrl = value; }
        }

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        public string RoleCreateTime
        {
            get { return roleCreateTime; }
            set { roleCreateTime = value; }
        }

        #endregion

        /// <summary>
        /// Internal constructor: the game cannot create its own instance and works on
        /// ChannelAgent.UserData, created once by ChannelAgent's static constructor.
        /// </summary>
        internal UserInfo() { }

        /// <summary>
        /// Writes the private fields under their field names, for example roleId rather than
        /// RoleId.
        /// </summary>
        internal string ToJson()
        {
            return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// Pushes all sixteen fields through matching Java setters, one JNI call each. The C#
        /// argument types pick the Java signature, so int fields need Java setters taking int and
        /// string fields ones taking String; a mismatch fails at the call, not at compile time.
        /// </summary>
        internal void FillAndroidDataSource( AndroidJavaObject javaUserInfo )
        {
            javaUserInfo.Call("SetRoleId" ,roleId);
            javaUserInfo.Call("SetRoleName" ,roleName);
            javaUserInfo.Call("SetRoleLevel" ,roleLevel);
            javaUserInfo.Call("SetProfession" ,profession);
            javaUserInfo.Call("SetZoneId" ,zoneId);
            javaUserInfo.Call("SetZoneName" ,zoneName);
            javaUserInfo.Call("SetCurrency" ,currency);
            javaUserInfo.Call("SetDiamond" ,diamond);
            javaUserInfo.Call("SetVip" ,vip);
            javaUserInfo.Call("SetPartyName" ,partyName);
            javaUserInfo.Call("SetSign" ,sign);
            javaUserInfo.Call("SetAccountId" ,accountId);
            javaUserInfo.Call("SetLoginUrl" ,loginUrl);
            javaUserInfo.Call("SetChargeUrl" ,chargeUrl);
            javaUserInfo.Call("SetIP" ,ip);
            javaUserInfo.Call("SetRoleCreateTime" ,roleCreateTime);
        }
    }
}
