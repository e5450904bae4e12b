/*
 * Holds one request record as eight private fields, each exposed through a plain get/set property
 * that stores and returns the value with no checks or conversion. Nothing here computes or links
 * values, so properties can be set in any order.
 */
using System;

namespace CyraRio
{
    /// <summary>
    /// 微信充值申请
    /// </summary>		
    [Serializable]
    public class Weixin_Charge_Request
    {
        /// <summary>
        /// Leaves every field at its default: zero for numbers, null for strings, DateTime.MinValue
        /// for the date.
        /// </summary>
        public Weixin_Charge_Request()
        { }
        #region Model
        private int _Request_ID;
        private string _OpenID;
        private int _Agent_ID;
        private string _NickName;
        private decimal _Pay_Amt;
        private decimal _Charge_Amt;
        private int _Status;
        private DateTime _Create_Date;
        #endregion

        #region Model

        public int Request_ID
        {
            set { _Request_ID = value; }
            get { return _Request_ID; }
        }

        public string OpenID
        {
            set { _OpenID = value; }
            get { return _OpenID; }
        }

        public int Agent_ID
        {
            set { _Agent_ID = value; }
            get { return _Agent_ID; }
        }

        public string NickName
        {
            set { _NickName = value; }
            get { return _NickName; }
        }


        public decimal Pay_Amt
        {
            set { _Pay_Amt = value; }
            get { return _Pay_Amt; }
        }

        /// <summary>
        /// Nothing ties this amount to Pay_Amt.
        /// </summary>
        public decimal Charge_Amt
        {
            set { _Charge_Amt = value; }
            get { return _Charge_Amt; }
        }

        public int Status
        {
            set { _Status = value; }
            get { return _Status; }
        }

        /// <summary>
        /// Not filled in automatically; stays DateTime.MinValue until set.
        /// </summary>
        public DateTime Create_Date
        {
            set { _Create_Date = value; }
            get { return _Create_Date; }
        }
        #endregion
    }


}
