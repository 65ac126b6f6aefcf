using SYS.Interface.setting;
using SYS.Model;
using SYS.Cmn;
using System.Data;
using SYS.Model.setting;
using System.Collections.Generic;

namespace SYS.Bll.setting
{
    /// <summary>
    /// 系统参数表
    /// </summary>
    public class bllstsysconfigData
    {
        /// <summary>
        /// The SQL Server class when the tag is "MSSQL" in any letter case, the MySql one for any
        /// other tag.
        /// </summary>
        private readonly imstsysconfigData dal;
        public bllstsysconfigData()
        {
            string DataTag = SysCmnVar.DataTag;
            // Unlike the other classes, the test here is against "MSSQL".
            if (DataTag.ToUpper() == "MSSQL")
                dal = (imstsysconfigData)SYS.Factory.setting.factsysconfigData.CreateObject("MsSql.setting.dacmstsysconfigData");
            else
                dal = (imstsysconfigData)SYS.Factory.setting.factsysconfigData.CreateObject("MySql.setting.dacmytsysconfigData");
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public int Update(List<SYS.Model.setting.modtsysconfig> modelList)
        {
            return dal.Update(modelList);
        }


        public DataTable GetList(modtsysconfigData model)
        {
            return dal.GetList(model);
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="SconId"></param>
        /// <returns></returns>
        public string GetValue(string SconId)
        {
            return dal.GetValue(SconId);
        }
        /// <summary>
        /// 获取系统参数的显示字段
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetSystemSettingsShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bll = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            return bll.GetSysUserFiledListJson("sp_SystemSettingsShowField", spUserID);
        }
        /// <summary>
        /// 获取网络零售配置的显示字段
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetStoreRetailSettingWebShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bll = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            return bll.GetSysUserFiledListJson("sp_StoreRetailSettingWebShowField", spUserID);
        }
    }
}
