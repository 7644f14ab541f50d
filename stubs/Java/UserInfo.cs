// Stand-in for the channel's Android SDK, a sign-in and billing service that does not run here.
using System.Collections.Generic;
using System.Linq;

namespace com.nirvana.channelagent
{
    /// <summary>
    /// The player details the game pushes before its calls, kept by name.
    /// </summary>
    public class UserInfo
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void SetRoleId(int value) { Values["RoleId"] = value; }
        public void SetRoleName(string value) { Values["RoleName"] = value; }
        public void SetRoleLevel(int value) { Values["RoleLevel"] = value; }
        public void SetProfession(string value) { Values["Profession"] = value; }
        public void SetZoneId(int value) { Values["ZoneId"] = value; }
        public void SetZoneName(string value) { Values["ZoneName"] = value; }
        public void SetCurrency(int value) { Values["Currency"] = value; }
        public void SetDiamond(int value) { Values["Diamond"] = value; }
        public void SetVip(int value) { Values["Vip"] = value; }
        public void SetPartyName(string value) { Values["PartyName"] = value; }
        public void SetSign(string value) { Values["Sign"] = value; }
        public void SetAccountId(string value) { Values["AccountId"] = value; }
        public void SetLoginUrl(string value) { Values["LoginUrl"] = value; }
        public void SetChargeUrl(string value) { Values["ChargeUrl"] = value; }
        public void SetIP(string value) { Values["IP"] = value; }
        public void SetRoleCreateTime(string value) { Values["RoleCreateTime"] = value; }

        public override string ToString()
        {
            return string.Join(", ", Values.Select(v => v.Key + "=" + v.Value));
        }
    }
}
