/*
 * Describes one purchase the game asks the SDK to make: the game sets the public properties and
 * passes the object to ChannelAgent.Pay. AndroidChannelAgent.Pay copies every field except Type
 * onto a Java PayRequest, while ToJson and CreateFromJson round-trip all nine fields through
 * JsonUtility.
 */
using System;
using UnityEngine;

namespace Nirvana
{
    [Serializable]
    public sealed class PayRequest
    {
        [SerializeField]
        private string orderId;
        [SerializeField]
        private string productId;
        [SerializeField]
        private int count;
        /// <summary>
        /// Amounts are stored and sent as int, with no fractional part.
        /// </summary>
        [SerializeField]
        private int moneyAmount;
        [SerializeField]
        private int currencyAmount;
        [SerializeField]
        private string productName;
        [SerializeField]
        private string productDescription;
        [SerializeField]
        private string currencyName;
        /// <summary>
        /// JsonUtility writes this as its integer value, so reordering PayType members changes what
        /// stored JSON means.
        /// </summary>
        [SerializeField]
        private PayType type;

        #region 属性定义
        public PayType Type
        {
            get { return type; }
            set { type = value; }
        }

        public string OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        public string ProductId
        {
            get { return productId; }
            set { productId = value; }
        }

        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public int MoneyAmount
        {
            get { return moneyAmount; }
            set { moneyAmount = value; }
        }

        public int CurrencyAmount
        {
            get { return currencyAmount; }
            set { currencyAmount = value; }
        }

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        public string ProductDescription
        {
            get { return productDescription; }
            set { productDescription = value; }
        }

        public string CurrencyName
        {
            get { return currencyName; }
            set { currencyName = value; }
        }
        #endregion

        internal string ToJson()
        {
            // Serializes the private [SerializeField] fields, so JSON keys are field names such as
            // orderId, not property names.
            return JsonUtility.ToJson(this);
        }

        internal static PayRequest CreateFromJson(string json)
        {
            return JsonUtility.FromJson<PayRequest>(json);
        }

        public override string ToString()
        {
            // Lists seven fields; MoneyAmount and Type are not printed.
            return string.Format("Nirvana.PayRequest:\nOrderId = {0}\nProductId = {1}\nCurrencyAmount = {2}\nCurrencyName = {3}\nCount = {4}\nProductName = {5}\nProductDescription = {6}",
                OrderId, ProductId, CurrencyAmount, CurrencyName, Count, ProductName, ProductDescription);
        }
    }
}
