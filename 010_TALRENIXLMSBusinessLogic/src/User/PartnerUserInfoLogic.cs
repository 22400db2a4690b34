/*
 * Passes cooperator account, resource and balance queries to PartnerUserInfoDataAccess.
 * ModCooperatorInfo is the only method with its own logic. It loads the account by the
 * CooperatorCode in the hashtable and calls the update only when the stored Password equals the
 * hashtable's Password. Otherwise it throws an Exception and nothing is changed.
 */
using System;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.User;
using System.Collections;

namespace TALRENIX.LMS.BusinessLogic.User
{
    public class PartnerUserInfoLogic
    {
        /// <summary>
        /// 合作用户登录
        /// </summary>
        private static readonly PartnerUserInfoDataAccess d_user = new PartnerUserInfoDataAccess();
        /// <summary>
        /// Returns whatever getCooperatorInfo finds for this user name and password pair.
        /// </summary>
        public DataTable PartnerUserLogin(string UserName, string Pwd)
        {
            return d_user.getCooperatorInfo(UserName, Pwd);
        }
        public DataTable getCooperatorInfoByCooperatorCode(string CooperatorCode)
        {
            return d_user.getCooperatorInfoByCooperatorCode(CooperatorCode);
        }

        public void ModCooperatorInfo(Hashtable Parms)
        {
            // The hashtable must contain CooperatorCode and Password entries, and the code must
            // match a row. A missing key throws NullReferenceException, and zero rows make Rows[0]
            // throw.
            DataTable dt = d_user.getCooperatorInfoByCooperatorCode(Parms["CooperatorCode"].ToString());
            // This is an exact string comparison against the stored column. Only on a match does
            // the whole hashtable go to ModCooperatorInfo.
            if (dt.Rows[0]["Password"].ToString() == Parms["Password"].ToString())
            { d_user.ModCooperatorInfo(Parms); }
            else
            { throw new Exception("输入密码错误，修改失败！"); }
        }

        public void ModPassword(string CooperatorCode, string PwdNew, string Pwd)
        {
            // Passes the new and current passwords through with no check at this layer.
            d_user.ModPassword(CooperatorCode, PwdNew, Pwd);
        }

        public DataTable getAllResourceList(string ResClass, string Status, string cooperator)
        {
            return d_user.getAllResourceList(Status, cooperator);
        }

        public DataTable getBalanceDataList(string key, DateTime beginTime, DateTime endTime, string cooperatorcode)
        {
            return d_user.getBalanceDataList(key, beginTime, endTime, cooperatorcode);
        }

        public DataTable getBalanceDetailList(int Balance)
        {
            return d_user.getBalanceDetailList(Balance);
        }
    }
}
