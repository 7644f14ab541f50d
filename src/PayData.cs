/*
 * Holds a payment result; AndroidChannelAgent.onPay fills it from the Java result through the
 * public setters, and CreateByJson builds one from JSON.
 */
using System;
using UnityEngine;

namespace Nirvana
{
    [Serializable]
    public sealed class PayData
    {
        [SerializeField]
        private string sessionId;
        [SerializeField]
        private string timeStamp;
        [SerializeField]
        private string error;
        /// <summary>
        /// Set only by the constructor taking a PayRequest or by JSON; onPay uses the parameterless
        /// constructor, leaving it null.
        /// </summary>
        [SerializeField]
        private PayRequest request;
        [SerializeField]
        private string userData;
        internal PayData(PayRequest request)
        {
            this.request = request;
        }
        internal PayData()
        {

        }

        #region 属性定义

        public string SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        public string TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        public string Error
        {
            get { return error; }
            set { error = value; }
        }

        public PayRequest Request
        {
            get { return request; }
            set { request = value; }
        }

        public string UserData
        {
            get { return userData; }
            set { userData = value; }
        }

        #endregion
        internal static PayData CreateByJson(string json)
        {
            return JsonUtility.FromJson<PayData>(json);
        }

        public override string ToString()
        {
            // Request is embedded as its JSON text; a null request formats as an empty string.
            return string.Format("Nirvana.PayData:\nError={0}\nSessionId={1}\nTimeStamp={2}\nUserData={3}\nRequest=[\n{4}\n]",
                Error, SessionId, TimeStamp, UserData, Request != null ? Request.ToJson() : null);
        }
    }
}
