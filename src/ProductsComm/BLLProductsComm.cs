/*
 * Business-layer facade for product lists. It picks a MySql or MsSql data-access object from the
 * global data tag at construction, forwards the two list queries to it, and reads the per-user
 * price field list through bllSysuserFiledLimits.
 */
using System.Data;
using SYS.Factory.ProductsComm;
using SYS.Cmn;
using SYS.Bll.SysBase;

namespace SYS.Bll.ProductsComm
{
    public class BLLProductsComm
    {
        private readonly SYS.Interface.ProductsComm.IProductsComm dac;
        public BLLProductsComm()
        {
            string SysDataTag = SysCmnVar.DataTag;

            // Only "MYSQL", in any letter case, selects MySql; any other tag selects MsSql, and a
            // null tag throws on ToUpper.
            if (SysDataTag.ToUpper() == "MYSQL")
            {
                dac = (SYS.Interface.ProductsComm.IProductsComm)FacProductsComm.CreateObject("MySql.ProductsComm.DacProductsComm");
            }
            else
            {
                // The cast throws InvalidCastException if the created object does not implement
                // IProductsComm.
                dac = (SYS.Interface.ProductsComm.IProductsComm)FacProductsComm.CreateObject("MsSql.ProductsComm.DacProductsComm");
            }

         
        }
        #region 产品列表

        /// <summary>
        /// 获取产品列表
        /// </summary>
        /// <param name="modPQuery">产品列表实体</param>
        /// <returns>DataTable</returns>
        public DataTable GetProductsList(SYS.Model.ProductsComm.modProductskQuery modPQuery)
        {
            // General product list; the query model passes through unchanged.
            return dac.GetProductsList(modPQuery);
        }

        /// <summary>
        /// 获取单据产品列表
        /// </summary>
        /// <param name="modProductsQuery">产品查询条件</param>
        /// <returns></returns>
        public DataTable GetStockOrderProductsList(SYS.Model.ProductsComm.modProductskQuery modProductsQuery)
        {
            // Same query model type as GetProductsList, but requests the document product list
            // from the data layer.
            return dac.GetStockOrderProductsList(modProductsQuery);
        }

        /// <summary>
        /// 获取指定用户查询产品价格查询字段
        /// </summary>
        /// <param name="spUserID">指定的用户ID</param>
        /// <returns>DataTable</returns>
        public string GetCmdProductsPriceListField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // The result is the JSON string from the field-limits helper, read under
            // sp_cmdProductsPriceListField for this user.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_cmdProductsPriceListField", spUserID);
            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion
    }
}
