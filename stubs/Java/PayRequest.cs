// Stand-in for the channel's Android SDK, a sign-in and billing service that does not run here.
using System.Collections.Generic;

namespace com.nirvana.channelagent
{
    /// <summary>
    /// A purchase order as the game hands it over, kept by name.
    /// </summary>
    public class PayRequest
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void SetOrderId(string value) { Values["OrderId"] = value; }
        public void SetProductId(string value) { Values["ProductId"] = value; }
        public void SetProductName(string value) { Values["ProductName"] = value; }
        public void SetProductDescription(string value) { Values["ProductDescription"] = value; }
        public void SetCount(int value) { Values["Count"] = value; }
        public void SetMoneyAmount(int value) { Values["MoneyAmount"] = value; }
        public void SetCurrencyAmount(int value) { Values["CurrencyAmount"] = value; }
        public void SetCurrencyName(string value) { Values["CurrencyName"] = value; }
    }
}
