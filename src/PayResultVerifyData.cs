/*
 * Read-only result of a payment verification; the properties have no setters, so the fields get
 * values only through Unity serialization such as JsonUtility.
 */
using System;
using UnityEngine;

namespace Nirvana
{
    [Serializable]
    public class PayResultVerifyData
    {
        [SerializeField]
        private PayType payType;
        [SerializeField]
        private string transactionKey;
        [SerializeField]
        private string receipt;
        #region Property
        public PayType PayType { get { return payType; } }

        public string TransactionKey { get { return transactionKey; } }

        public string Recetpt { get { return receipt; } }
        
        #endregion
    }
}
