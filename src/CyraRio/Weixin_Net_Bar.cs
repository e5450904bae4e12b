/*
 * Serializable data holder for one session record, filled in M818Helper.ResetPage from the
 * DataTable columns of the same names and handed to a UserNet_Bar_Info control. Each property only
 * reads or writes its backing field, with no checks.
 */
using System;

namespace CyraRio
{
    /// <summary>
    /// Weixin_Net_Bar:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Weixin_Net_Bar
    {
        /// <summary>
        /// The parameterless constructor lets callers fill properties one by one, as ResetPage
        /// does.
        /// </summary>
        public Weixin_Net_Bar()
        { }
        #region Model
        /// <summary>
        /// The [Serializable] attribute lets BinaryFormatter write all of these private fields.
        /// </summary>
        private int _Net_ID;
        private string _OpenID;
        private int _Agent_ID;
        private string _NickName;
        /// <summary>
        /// Pay_Amt and Recede_Amt are decimal, so they keep exact amounts.
        /// </summary>
        private decimal _Pay_Amt;
        private decimal _Recede_Amt;
        /// <summary>
        /// Status is stored as given; nothing here restricts it to the documented values.
        /// </summary>
        private int _Status;
        /// <summary>
        /// A date that is never set holds DateTime.MinValue.
        /// </summary>
        private DateTime _Create_Date;
        private DateTime _Start_Date;
        private DateTime _End_Date;
        /// <summary>
        /// 上机单号
        /// </summary>
        public int Net_ID
        {
            set { _Net_ID = value; }
            get { return _Net_ID; }
        }
        /// <summary>
        /// 会员openID
        /// </summary>
        public string OpenID
        {
            set { _OpenID = value; }
            get { return _OpenID; }
        }
        /// <summary>
        /// 商户
        /// </summary>
        public int Agent_ID
        {
            set { _Agent_ID = value; }
            get { return _Agent_ID; }
        }
        /// <summary>
        /// 会员昵称
        /// </summary>
        public string NickName
        {
            set { _NickName = value; }
            get { return _NickName; }
        }
        /// <summary>
        /// 上机金额
        /// </summary>
        public decimal Pay_Amt
        {
            set { _Pay_Amt = value; }
            get { return _Pay_Amt; }
        }
        /// <summary>
        /// 退款金额
        /// </summary>
        public decimal Recede_Amt
        {
            set { _Recede_Amt = value; }
            get { return _Recede_Amt; }
        }
        /// <summary>
        /// 上机状态 1完成 2进行中
        /// </summary>
        public int Status
        {
            set { _Status = value; }
            get { return _Status; }
        }
        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime Create_Date
        {
            set { _Create_Date = value; }
            get { return _Create_Date; }
        }
        /// <summary>
        /// 上机时间
        /// </summary>
        public DateTime Start_Date
        {
            set { _Start_Date = value; }
            get { return _Start_Date; }
        }
        /// <summary> 
        /// 下机时间 
        /// </summary>
        public DateTime End_Date
        {
            set { _End_Date = value; }
            get { return _End_Date; }
        }
        #endregion Model

    }
}
