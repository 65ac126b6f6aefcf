/*
 * Product model listings are grouped in pairs: each query method has a matching field-list method.
 * The queries, covering multiple models per product, one-to-many, one product with many providers
 * and multiple packaging, all take a product query model and a page model. They are forwarded to
 * one data object chosen by database tag. Each field-list method builds a bllSysuserFiledLimits
 * and passes its own fixed key with the user ID.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Factory.basicinfo;
using SYS.Cmn;
using SYS.Model.ProductsComm;
using SYS.Model.SysPubvar;

namespace SYS.Bll.basicinfo
{
    /// <summary>
    /// 商品多品规
    /// </summary>
    public class bllproducts_model
    {
        /// <summary>
        /// Fixed at construction and shared by every query method.
        /// </summary>
        private readonly inproducts_model dac;
        public bllproducts_model()
        {
            string DataTag = SysCmnVar.DataTag;
            // MYSQL in any case selects MySql; other tags select MsSql. DataTag must be non-null.
            if (DataTag.ToUpper() == "MYSQL")
            {
                dac = facproducts_model.CreateObject("MySql.basicinfo.dacmyproducts_model");
            }
            else
            {
                dac = facproducts_model.CreateObject("MsSql.basicinfo.dacmsproducts_model");
            }
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public DataTable GetList(modProductskQuery model, modDataByPage v_modelPage)
        {
            // Filter and paging models are forwarded unchanged.
            return dac.GetList(model, v_modelPage);
        }
        /// <summary>
        /// 读取列表显示的字段
        /// </summary>
        public string GetMultiproduct_oneyardsShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Field key paired with GetList.
            return bll.GetSysUserFiledListJson("sp_Multiproduct_oneyardsShow_field", spUserID);
        }
        /// <summary>
        /// 查询-一对多
        /// </summary>
        public DataTable GetOneToManyList(modProductskQuery model, modDataByPage v_modelPage)
        {
            // Same arguments as GetList, but a separate one-to-many query on the data object.
            return dac.GetOneToManyList(model, v_modelPage);
        }
        /// <summary>
        /// 读取列表显示的字段
        /// </summary>
        public string GetProducts_ModelShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Field key paired with GetOneToManyList.
            return bll.GetSysUserFiledListJson("sp_products_model_field", spUserID);
        }
        /// <summary>
        /// Lists one product with its multiple providers, taking the same filter and paging models
        /// as the other queries.
        /// </summary>
        public DataTable GetOneproduct_multiprovider(modProductskQuery model, modDataByPage v_modelPage)
        {
            return dac.GetOneproduct_multiprovider(model, v_modelPage);
        }

        /// <summary>
        /// 读取列表显示的字段
        /// </summary>
        public string GetOneproductShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Field key paired with GetOneproduct_multiprovider.
            return bll.GetSysUserFiledListJson("sp_Oneproduct_field", spUserID);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public DataTable Getmulti_productpackaging(modProductskQuery model, modDataByPage v_modelPage)
        {
            // Packaging query, forwarded with the same filter and paging models.
            return dac.Getmulti_productpackaging(model, v_modelPage);
        }
        /// <summary>
        /// 读取列表显示的字段
        /// </summary>
        public string Getmulti_productpackagingShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Field key paired with Getmulti_productpackaging.
            return bll.GetSysUserFiledListJson("sp_multi_productpackaging_field", spUserID);
        }


    }
}
