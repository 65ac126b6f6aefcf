/*
 * Business-layer facade for membership records. It chooses a membership data-access implementation
 * once, at construction, then forwards adds, batch imports, deletions, updates and list queries to
 * it unchanged. The field-display methods work differently: each asks bllSysuserFiledLimits for a
 * JSON field list under a fixed key for a given user. Apart from the data-access object, no state
 * is shared between calls, so after construction the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model.GoldCenter;
using SYS.Bll.SysBase;
using SYS.Model.SysPubvar;
namespace SYS.Bll.GoldCenter
{
    public class bllMembershipInfo
    {
        /// <summary>
        /// Data-access object chosen in the constructor. It is readonly, so every call on this
        /// instance goes to the same implementation.
        /// </summary>
        private readonly SYS.Interface.GoldCenter.inMembershipInfo dac;
        public bllMembershipInfo()
        {
            // DataTag must be non-null here, because ToUpper is called on it directly.
            string SysDataTag = SysCmnVar.DataTag;

            // The comparison ignores case because of ToUpper, and only "MSSQL" takes this branch.
            // Any other tag value, including an unexpected one, falls through to the MySql type
            // name below.
            if (SysDataTag.ToUpper() == "MSSQL")
            {
                // CreateObject receives a type name as text. The cast throws InvalidCastException
                // if the returned object does not implement inMembershipInfo.
                dac = (SYS.Interface.GoldCenter.inMembershipInfo)SYS.Factory.GoldCenter.facMembershipInfo.CreateObject("MsSql.GoldCenter.dacmsMembershipInfo");
            }
            else
            {
                dac = (SYS.Interface.GoldCenter.inMembershipInfo)SYS.Factory.GoldCenter.facMembershipInfo.CreateObject("MySql.GoldCenter.dacmsMembershipInfo");
            }
        }



        #region 增加  +   int Add(SYS.Model.GoldCenter.modMembershipInfo model)
        /// <summary>
        /// 添加记录
        /// 重载1
        /// </summary>
        /// <param name="model">会员实体</param>
        /// <returns></returns>
        public int Add(SYS.Model.GoldCenter.modMembershipInfo model)
        {
            // Returns the data layer's integer result as is; this class does not validate the
            // model.
            return dac.Add(model);
        }
        #endregion



        #region 最大流水号   public string getMaxID()
        /// <summary>
        /// 获取最大id
        /// 
        /// </summary>
        /// <returns></returns>
        public string getMaxID()
        {
            // Passes the data layer's string through unchanged, so its format is whatever the data
            // layer produces.
            return dac.getMaxID();
        }
        #endregion



        #region 会员资料页面字段显示   public string GetMembershipInfoFiled(string spUserID)
        /// <summary>
        /// 获取会员资料页面字段显示
        /// </summary>
        /// <param name="spUserID">当前操作用户ID</param>
        /// <returns></returns>
        public string GetMembershipInfoFiled(string spUserID)
        {
            // A new field-limits object is made on each call; nothing is cached between calls.
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // The key selects which stored field list is read. The other field methods in this
            // class follow the same pattern with different keys.
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_MembershipInfoShowField",spUserID);
        }
        #endregion


        #region 会员信息明细查询  public string GetMembershipInfoQueryShowField()
        /// <summary>
        /// 会员信息明细查询
        /// </summary>
        /// <returns></returns>
        public string GetMembershipInfoQueryShowField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_MembershipInfoQueryShowField", spUserID);
        }
        #endregion

        #region 积分查询     public string GetMembershipInfoIntegralShowField()
        /// <summary>
        ///   积分查询
        /// </summary>
        /// <returns></returns>
        public string GetMembershipInfoIntegralShowField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_MembershipInfoIntegralShowField", spUserID);
        }
        #endregion





        #region  取消会籍操作 public int Delete(List<SYS.Model.GoldCenter.modMembershipCardNumber> modellist)
        /// <summary>
        /// 取消会籍操作
        /// </summary>
        /// <returns></returns>
        public int Delete(List<SYS.Model.GoldCenter.modMembershipCardNumber> modellist)
        {
            // Takes a list of card-number models rather than member models; the other Delete
            // overload removes by member model. What happens on an empty list is left to the data
            // layer.
            return dac.Delete(modellist);
        }
        #endregion




        #region 批量导入 public int BatchAdd(List<SYS.Model.GoldCenter.modMembershipInfo> modelList)
        /// <summary>
        /// 批量导入
        /// </summary>
        /// <param name="modelList">实体数组</param>
        /// <returns></returns>
        public int BatchAdd(List<SYS.Model.GoldCenter.modMembershipInfo> modelList)
        {
            // Hands the whole list over in one call, so any report of partial failure comes only
            // through the returned integer.
            return dac.BatchAdd(modelList);
        }
        #endregion


        #region 查询会员信息分页列表 public DataTable GetList(modMembershipInfo model, modDataByPage v_modelPage)
        ///<summary>
        ///查询会员信息分页列表
        /// </summary>
        public DataTable GetList(SYS.Model.GoldCenter.modMembershipInfo model, SYS.Model.SysPubvar.modDataByPage v_modelPage)
        {
            // Paging is driven by v_modelPage; the one-argument GetList overload below queries
            // without it.
            return dac.GetList(model, v_modelPage);
        }
        #endregion




        #region 会员资料页面字段显示 public string GetField(string spUserID)
        /// <summary>
        /// 会员资料页面字段显示
        /// </summary>
        /// <param name="spUserID">当前系统用户</param>
        /// <returns></returns>
        public string GetField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Uses the member-profile key, which is separate from the membership-info key used by
            // GetMembershipInfoFiled.
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_MemberProfileShowField",spUserID);
        }
        #endregion


        #region 查询会员信息指定字段信息 public string GetShowQueryField(string spUserID)
        /// <summary>
        /// 查询会员信息指定字段信息
        /// </summary>
        /// <param name="spUserID">当前操作用户ID</param>
        /// <returns></returns>
        public string GetShowQueryField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Query-page key for member profiles, paired with the display key in GetField.
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_MemberProfileQueryShowField", spUserID);
        }
        #endregion


        #region 删除一条数据 public int Delete(SYS.Model.GoldCenter.modMembershipInfo model)
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(SYS.Model.GoldCenter.modMembershipInfo model)
        {
            // Removes by member model, unlike the overload above that takes card-number models.
            return dac.Delete(model);
        }
        #endregion


        #region 增加会员信息 public int AddFile(SYS.Model.GoldCenter.modMembershipInfo model, SYS.Model.GoldCenter.modMembershipCardNumber modelCard)
        /// <summary>
        ///增加会员信息
        ///</summary>
        /// <param name="model">SYS.Model.GoldCenter.MEMBERSHIPINFO实体类</param>
        /// <param name="modelCard">SYS.Model.GoldCenter.MEMBERSHIPCARDNUMBER 实体类</param>
        public int AddFile(SYS.Model.GoldCenter.modMembershipInfo model, SYS.Model.GoldCenter.modMembershipCardNumber modelCard)
        {

            // The member model and the card model go to the data layer together in a single call.
            return dac.AddFile(model, modelCard);
        }
        #endregion


        #region 修改会员信息 public int UpdateFile(SYS.Model.GoldCenter.modMembershipInfo model)
        /// <summary>
        ///修改会员信息
        ///</summary>
        /// <param name="model">SYS.Model.GoldCenter.MEMBERSHIPINFO实体类</param>
        public int UpdateFile(SYS.Model.GoldCenter.modMembershipInfo model)
        {

            // Only the member model is passed; no card model is involved in an update.
            return dac.UpdateFile(model);
        }
        #endregion


        #region  导出 public DataTable GetList(SYS.Model.GoldCenter.modMembershipInfo model)
        /// <summary>
        ///导出
        /// </summary>
        ///<param name="model">SYS.Model.GoldCenter.modMembershipInfo实体类</param>
        public DataTable GetList(SYS.Model.GoldCenter.modMembershipInfo model)
        {
            // Same name as the paged GetList but with no paging model, so the data layer receives
            // only the filter model.
            return dac.GetList(model);
        }
        #endregion

    }
}
