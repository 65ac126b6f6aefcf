/*
 * Business layer for product categories. It picks the category data class by SysCmnVar.DataTag and
 * forwards list, existence, add, modify, category-id change, delete and in-use checks to it. It
 * also returns the category screen's field JSON from bllSysuserFiledLimits. The check methods
 * return strings rather than bools, so callers read whatever value the data class sends back.
 */
using SYS.Interface.basicinfo;
using SYS.Cmn;
using SYS.Model.basicinfo;
using System.Data;
using SYS.Bll.SysBase;

namespace SYS.Bll.basicinfo
{
    /// <summary>
    /// 商品分类维护表
    /// </summary>
    public class bllcargoclass
    {
        /// <summary>
        /// Set only in the constructor, and used by every method except GetCargoclass_Field.
        /// </summary>
        private readonly incargoclass vCargoclass;

        public bllcargoclass()
        {
            string DataTag = SysCmnVar.DataTag;
            // Case-insensitive MYSQL test picks the MySQL class; other tags pick SQL Server.
            if (DataTag.ToUpper() == "MYSQL")
            {
                vCargoclass = (incargoclass)SYS.Factory.basicinfo.faccargoclass.CreateObject("MySql.basicinfo.dacmycargoclass");
            }
            else
            {
                vCargoclass = (incargoclass)SYS.Factory.basicinfo.faccargoclass.CreateObject("MsSql.basicinfo.dacmscargoclass");
            }
        }

        /// <summary>
        /// 得到商品分类维护表的显示字段 
        /// </summary> 
        /// <returns></returns>
        public string GetCargoclass_Field(string spUserID)
        {
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            // A new bllSysuserFiledLimits is created on each call and read with the key
            // sp_cargoclass_Field.
            return bll.GetSysUserFiledListJson("sp_cargoclass_Field", spUserID);
        }

        /// <summary>
        /// 得到商品分类维护表
        /// </summary> 
        /// <returns></returns>
        public DataTable GetAllCargoclassProductsDataList()
        {
            return vCargoclass.GetAllCargoclassProductsDataList();
        }

        /// <summary>
        /// 是否存在ID
        /// </summary>
        /// <param name="spCategoriesID"></param>
        /// <param name="spCid"></param>
        /// <returns></returns>
        public string IsExistsCategoriesID(string spCategoriesID, string spCid)
        {
            // Takes the category id first and the cid second. DeleteCargoclass and
            // IsCargoclassExistsProducts use the opposite order, so swapping them sends the wrong
            // values.
            return vCargoclass.IsExistsCategoriesID(spCategoriesID, spCid);
        }

        /// <summary>
        ///   新增  商品分类维护表
        /// </summary>
        /// <param name="spModcargoclass"></param>
        /// <returns></returns>
        public string AddCargoclass(SYS.Model.basicinfo.modcargoclass spModcargoclass)
        {
            // The new category's fields all come from the model, and the data class's string
            // result is returned as is.
            return vCargoclass.AddCargoclass(spModcargoclass);
        }

        /// <summary>
        /// 修改  商品分类维护表
        /// </summary>
        /// <param name="spModcargoclass"></param>
        /// <returns></returns>
        public string ModifyCargoclass(SYS.Model.basicinfo.modcargoclass spModcargoclass)
        {
            return vCargoclass.ModifyCargoclass(spModcargoclass);
        }

        /// <summary>
        /// 修改  商品分类维护表的cargoclass_HesitationsID
        /// </summary>
        /// <param name="spModcargoclass"></param>
        /// <returns></returns>
        public string ModifyCargoclassAndCategoriesID(SYS.Model.basicinfo.modcargoclass spModcargoclass)
        {
            // This is a separate data call from ModifyCargoclass, although both take the same
            // modcargoclass model.
            return vCargoclass.ModifyCargoclassAndCategoriesID(spModcargoclass);
        }
         
        /// <summary>
        /// 屏蔽删除
        /// </summary>
        /// <param name="spCid"></param>
        /// <param name="spCategoriesID"></param>
        /// <param name="spInputer"></param>
        /// <returns></returns>
        public string DeleteCargoclass(string spCid, string spCategoriesID, string spInputer)
        {
            // spInputer is passed so the data class receives who performs the delete. Note the
            // cid-first order.
            return vCargoclass.DeleteCargoclass(spCid, spCategoriesID, spInputer);
        }

        /// <summary>
        /// 是否存在该大类----正在使用的状态
        /// </summary>
        /// <param name="spCid"></param>
        /// <param name="spCategoriesID"></param>
        /// <returns></returns>
        public string IsCargoclassExistsProducts(string spCid, string spCategoriesID)
        {
            // The cid comes first and the category id second, matching DeleteCargoclass.
            return vCargoclass.IsCargoclassExistsProducts(spCid, spCategoriesID); 
        }

        public DataTable GetTableAll(string strWhere)
        {
            // strWhere is passed through unchanged as the filter.
            return vCargoclass.GetTableAll(strWhere);
        }
    }
}
