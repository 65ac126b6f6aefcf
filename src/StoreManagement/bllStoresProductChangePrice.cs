/*
 * Business-layer wrapper for store product price-change orders, covering create, modify, audit,
 * reverse-audit, delete and list queries. The constructor fixes one data-access object per
 * instance by reading the global DataTag. Every order method then forwards its argument unchanged
 * and returns what that object returns, adding no checks of its own. Field visibility for the
 * order screen comes from the shared user field-limits class, keyed by a fixed procedure name and
 * the user id.
 */
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace SYS.Bll.StoreManagement
{
   public class bllStoresProductChangePrice
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced, so one instance talks to a single
        /// database type for its whole life.
        /// </summary>
        private readonly iStoresProductChangePrice dacObj;
        #region 构造函数
        public bllStoresProductChangePrice()
        {
            string nDataTag = SYS.Cmn.SysCmnVar.DataTag;
            // Upper-casing makes the match case-insensitive. Any other value selects the MsSql
            // type, and a null tag throws before either branch runs.
            if (nDataTag.ToUpper() == "MYSQL")
                dacObj = (iStoresProductChangePrice)Factory.StoreManagement.facStoresProductChangePrice.CreateObject
                                              ("MySql.StoreManagement.dacmyStoresProductChangePrice");
            else
                dacObj =
                    (iStoresProductChangePrice)
                    Factory.StoreManagement.facStoresProductChangePrice.CreateObject
                    ("MsSql.StoreManagement.dacmsStoresProductChangePrice");
        }
        #endregion



        #region 调价单
        /// <summary>
        /// 得到Json格式的界面字段权限信息
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetStoresProductChangePriceShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits dalFieldLimits = new SysBase.bllSysuserFiledLimits();
            // Returns the permission JSON built for this user from the
            // sp_StoresProductChangePriceShowField procedure; the helper is created per call and
            // not kept.
            string nStr = dalFieldLimits.GetSysUserFiledListJson("sp_StoresProductChangePriceShowField", spUserID);
            dalFieldLimits = null;
            return nStr;
        }


        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="spChangePrice">调价单信息</param>
        /// <returns></returns>
        public string AddStoresProductChangePrice(modStoresProductChangePrice spChangePrice)
        {
            return dacObj.AddStoresProductChangePrice(spChangePrice);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="spChangePrice">调价单信息</param>
        /// <returns></returns>
        public string ModifyStoresProductChangePrice(modStoresProductChangePrice spChangePrice)
        {
            return dacObj.ModifyStoresProductChangePrice(spChangePrice);
        }

        /// <summary>
        /// 审核调价单
        /// </summary>
        /// <param name="spChangePrice">调价单信息</param>
        /// <returns></returns>
        public string AuditSaveStoresProductChangePrice(modStoresProductChangePrice spChangePrice)
        {
            // Audit and reverse-audit both forward the whole order model, while delete below takes
            // only the id string.
            return dacObj.AuditSaveStoresProductChangePrice(spChangePrice);
        }

        /// <summary>
        /// 调价单反审核
        /// </summary>
        /// <param name="spChangePrice">调价单信息</param>
        /// <returns></returns>
        public string StopSaveStoresProductChangePrice(modStoresProductChangePrice spChangePrice)
        {
            return dacObj.StopSaveStoresProductChangePrice(spChangePrice);
        }

        /// <summary>
        /// 调价单删除
        /// </summary>
        /// <param name="spStoresProductChangePrice_id">调价单ID</param>
        /// <returns></returns>
        public string DeleteSaveStoresProductChangePrice(string spStoresProductChangePrice_id)
        {
            return dacObj.DeleteSaveStoresProductChangePrice(spStoresProductChangePrice_id);
        }
        #endregion

        #region 调价单查询
        /// <summary>
        /// 得到调价单列表
        /// </summary>
        /// <param name="spOrderQuery">调价单查询条件</param>
        /// <returns></returns>
        public DataTable GetStoresProductChangePriceDataList(modStoresProductChangePrice spOrderQuery)
        {
            return dacObj.GetStoresProductChangePriceDataList(spOrderQuery);
        }
        #endregion
    }
}
