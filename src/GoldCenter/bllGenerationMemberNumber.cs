/*
 * Member card number generation is passed through to a data object: the constructor picks one
 * through facGenerationMemberNumber, and every data method then hands its arguments straight to it
 * and returns its result unchanged. No checks, caching or reshaping happen at this layer, so
 * duplicate handling and numbering rules sit in the data object. The only method that does not use
 * that object is the field-list lookup, which goes to bllSysuserFiledLimits instead.
 */
using System;
using System.Data;
using SYS.Model.GoldCenter;
using SYS.Interface.GoldCenter;
using SYS.Factory.GoldCenter;
using SYS.Cmn;
using System.Collections.Generic;

namespace SYS.Bll.GoldCenter
{
    public class bllGenerationMemberNumber
    {
        /// <summary>
        /// Set only in the constructor and used by every data method; being readonly, the database
        /// choice stays fixed for the life of the instance.
        /// </summary>
        private readonly inGenerationMemberNumber dac;
        public bllGenerationMemberNumber()
        {
            string DataTag = SysCmnVar.DataTag;
            // Only MSSQL, in any letter case, selects the MsSql class name; every other tag falls
            // to the MySql one. DataTag must not be null, because ToUpper is called on it.
            if (DataTag.ToUpper() == "MSSQL")
                dac = facGenerationMemberNumber.CreateObject("MsSql.GoldCenter.dacmsGenerationMemberNumber");
            else
                dac = facGenerationMemberNumber.CreateObject("MySql.GoldCenter.dacmsGenerationMemberNumber");
        }

        /// <summary>
        /// 获取会员卡号
        /// </summary>
        public DataTable GetList(modGenerationMemberNumber model)
        {
            return dac.GetList(model);
        }

        /// <summary>
        /// 生成会员卡号
        /// </summary>
        public int AddCode(modGenerationMemberNumber model, modMembershipCardNumber modelChild)
        {
            return dac.AddCode(model, modelChild);
        }

        /// <summary>
        /// 获取最顶级会员卡号
        /// </summary>
        public DataTable GetTopList()
        {
            return dac.GetTopList();
        }

        public int SaveSetting(modGenerationMemberNumber model, List<modMembershipCardNumber> modelList)
        {
            return dac.SaveSetting(model, modelList);
        }
        /// <summary>
        /// 验证会员卡号是否已存在
        /// </summary>
        public bool existMemberCardNumber(string MemberCardNumber)
        {
            return dac.existMemberCardNumber(MemberCardNumber);
        }

        /// <summary>
        /// 验证会员卡号类型模型是否已存在
        /// </summary>
        public bool existMemberCardmodel(string MemberCardmodel)
        {
            return dac.existMemberCardmodel(MemberCardmodel);
        }


        /// <summary>
        /// 手工生成卡号
        /// </summary>
        public int AddManualNumber(List<modMembershipCardNumber> modelList)
        {
            return dac.AddManualNumber(modelList);
        }

        public string GetGoldproductionShowFieldFiled(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // A new bllSysuserFiledLimits is built on each call; the fixed key plus the user ID
            // decide which field list string comes back.
            return bll.GetSysUserFiledListJson("sp_GoldproductionShowField", spUserID);
        }
    }
}
