/*
 * Business layer for POS operator shift start and end. It picks the data class by
 * SysCmnVar.DataTag and forwards several kinds of call to it. These include on-duty checks,
 * adding, changing and deleting duty records, the handover list, and per-shift product and
 * stored-value card lists. They also include saving a handover and the end-of-shift report query.
 * Three helpers return visible-field JSON for different screens, each read from
 * bllSysuserFiledLimits with its own fixed key. All other results come from the data class
 * unchanged.
 */
using System;
using System.Data;
using SYS.Interface.StoreRetailManagement;
using SYS.Model.StoreRetailManagement;
using SYS.Cmn;
using SYS.Bll.SysBase;

namespace SYS.Bll.StoreRetailManagement
{
    /// <summary>
    /// 上下班管理
    /// </summary>
    public class bllPosOperOnDuty
    {
        #region  构造函数、析构对象

        /// <summary>
        /// Set once in the constructor; every forwarding method below calls through it.
        /// </summary>
        private readonly iPosOperOnDuty dacObj;
        /// <summary>
        /// 类：获取Dac层接口对象
        /// </summary>
        public bllPosOperOnDuty()
        {
            string stype = SysCmnVar.DataTag;
            // Upper-cased compare, so MYSQL in any letter case picks MySQL and any other tag picks
            // SQL Server.
            if (stype.ToUpper() == "MYSQL")
            {
                dacObj = (iPosOperOnDuty)SYS.Factory.StoreRetailManagement.facPosOperOnDuty.CreateObject("MySql.StoreRetailManagement.dacmyPosOperOnDuty");
            }
            else
            {
                dacObj = (iPosOperOnDuty)SYS.Factory.StoreRetailManagement.facPosOperOnDuty.CreateObject("MsSql.StoreRetailManagement.dacmsPosOperOnDuty");
            }
        }
        #endregion

        public string GetStoreRetailPosOperOnDutyShowField(string spUserID)
        {
            // Each field helper in this class creates a new bllSysuserFiledLimits per call and
            // differs only in the fixed key it passes with the user id.
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            string showJson = bll.GetSysUserFiledListJson("sp_StoreRetailPosOperOnDutyShowField", spUserID);
            bll = null;
            return showJson;
        }

        /// <summary>
        /// 是否已上班
        /// </summary>
        /// <param name="spOperID"></param>
        /// <returns></returns>
        public string IsExistNowOperOnDuty(string spOperID)
        {
            // The on-duty answer comes back as a string, not a bool, so callers compare it against
            // whatever values the data class returns.
            return dacObj.IsExistNowOperOnDuty(spOperID);
        }

        /// <summary>
        /// Add and modify take the same modPosOperOnDuty model, and each returns the data class's
        /// string result.
        /// </summary>
        public string AddPosOperOnDuty(SYS.Model.StoreRetailManagement.modPosOperOnDuty spOnDuty)
        {
            return dacObj.AddPosOperOnDuty(spOnDuty);
        }

        public string ModifyPosOperOnDuty(SYS.Model.StoreRetailManagement.modPosOperOnDuty spOnDuty)
        {
            return dacObj.ModifyPosOperOnDuty(spOnDuty);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="spPosOperOnDuty_id"></param>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string DeleteSavePosOperOnDuty(string spPosOperOnDuty_id, string spUserID)
        {
            // The user id is sent along with the record id, so the data class receives who
            // performed the delete.
            return dacObj.DeleteSavePosOperOnDuty(spPosOperOnDuty_id, spUserID);
        }

        /// <summary>
        /// 得到当前用户是否上班
        /// </summary>
        /// <param name="spOnDutyQuery"></param>
        /// <returns></returns>
        public DataTable GetNowOperPosOperOnDuty(SYS.Model.StoreRetailManagement.modPosOperOnDuty spOnDutyQuery)
        {
            // The duty model doubles as the query filter for the current operator's duty record.
            return dacObj.GetNowOperPosOperOnDuty(spOnDutyQuery);
        }

         
        /// <summary>
        /// 得到下班需要移交到操作员的列表
        /// </summary>
        /// <param name="spOperID"></param>
        /// <returns></returns>
        public DataTable GetPosOperOnDuty_ApproachToDataList(string spOperID)
        {
            // Only the operator id is needed to get the list of operators the shift can be handed
            // to.
            return dacObj.GetPosOperOnDuty_ApproachToDataList(spOperID);
        }
        
        /// <summary>
        /// 得到个人班结的商品，储值卡列表
        /// </summary>
        /// <param name="spOperID"></param>
        /// <param name="spPosOperOnDuty_id"></param>
        /// <returns></returns>
        public DataTable GetPosOperOnDuty_ProductsDataList(string spOperID, string spPosOperOnDuty_id)
        {
            // Both the operator id and the duty record id are passed, which ties the list to one
            // shift of one operator.
            return dacObj.GetPosOperOnDuty_ProductsDataList(spOperID, spPosOperOnDuty_id);
        }

        public string GetStoreRetailProductList_OnDutyProductField(string spUserID)
        {
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            string showJson = bll.GetSysUserFiledListJson("sp_StoreRetailProductList_OnDutyProductField", spUserID);
            bll = null;
            return showJson;
        }

        /// <summary>
        /// 移交班商品
        /// </summary>
        /// <param name="spApproachTo"></param>
        /// <returns></returns>
        public string SavePosOperApproachTo(SYS.Model.StoreRetailManagement.modPosOperApproachTo spApproachTo)
        {
            // The handover is saved through its own model, modPosOperApproachTo, rather than the
            // duty model.
            return dacObj.SavePosOperApproachTo(spApproachTo);
        }



        /// <summary>
        /// 下班班结报表查询
        /// </summary>
        /// <param name="spOnDutyQuery"></param>
        /// <returns></returns>
        public DataTable GetPosOperOnDutyAndApproachToQueryDataList(modPosOperOnDutyQuery spOnDutyQuery)
        {
            // Uses the dedicated query model modPosOperOnDutyQuery instead of the duty record
            // model.
            return dacObj.GetPosOperOnDutyAndApproachToQueryDataList(spOnDutyQuery);
        }

        public string GetStoreRetailPosOperOnDutyQueryField(string spUserID)
        {
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            string showJson = bll.GetSysUserFiledListJson("sp_StoreRetailPosOperOnDutyQueryField", spUserID);
            bll = null;
            return showJson;
        }
    }
}
