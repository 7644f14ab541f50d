/*
 * Holds the result of a charge request as AndroidChannelAgent's onCharge reads it from the Java
 * result object. Properties have internal setters, so only code in this assembly fills them and
 * the game only reads.
 */
namespace Nirvana
{
    public class ChargeData
    {
        /// <summary>
        /// String fields start as string.Empty, but onCharge overwrites all of them with whatever
        /// the Java getters return, which can include null.
        /// </summary>
        private string sessionId = string.Empty;
        private string sessionType = string.Empty;
        private string openId = string.Empty;
        private string openKey = string.Empty;
        private string payToken = string.Empty;
        private string pf = string.Empty;
        private string pfKey = string.Empty;
        private string url = string.Empty;
        private string timeStamp = string.Empty;
        private string error = string.Empty;

        /// <summary>
        /// OrderId and ProductId are read back from the Java result; they are not taken from the
        /// Charge call's arguments.
        /// </summary>
        private string orderId = string.Empty;
        private string productId = string.Empty;

        #region 属性定义

        public string SessionId
        {
            get { return this.sessionId; }
            internal set { this.sessionId = value; }
        }

        public string SessionType
        {
            get { return this.sessionType; }
            internal set { this.sessionType = value; }
        }

        public string OpenId
        {
            get { return this.openId; }
            internal set { this.openId = value; }
        }

        public string OpenKey
        {
            get { return this.openKey; }
            internal set { this.openKey = value; }
        }

        public string PayToken
        {
            get { return this.payToken; }
            internal set { this.payToken = value; }
        }

        public string Pf
        {
            get { return this.pf; }
            internal set { this.pf = value; }
        }

        public string PfKey
        {
            get { return this.pfKey; }
            internal set { this.pfKey = value; }
        }

        public string Url
        {
            get { return this.url; }
            internal set { this.url = value; }
        }

        public string TimeStamp
        {
            get { return this.timeStamp; }
            internal set { this.timeStamp = value; }
        }

        public string OrderId
        {
            get { return this.orderId; }
            internal set { this.orderId = value; }
        }

        public string Error
        {
            get { return this.error; }
            internal set { this.error = value; }
        }

        public string ProductId
        {
            get { return this.productId; }
            internal set { this.productId = value; }
        }

        /// <summary>
        /// Unlike the string fields this has no initializer, so it is null until onCharge sets it.
        /// </summary>
        public string[] DynamicParams { get; internal set; }
        #endregion
    }
}
