/*
 * Declares cargo-class maintenance. Existence checks on the categories ID and on products return
 * strings. Add and the two modify methods take modcargoclass. Delete takes both the class ID and
 * the categories ID along with the inputer. GetAllCargoclassProductsDataList and GetTableAll
 * return DataTables.
 */
using System.Collections.Generic;
using System;
using SYS.Interface.basicinfo;
using SYS.Cmn;
using SYS.Model.basicinfo;
using System.Data;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllcargoclass.
    /// </summary>
    public interface incargoclass
    {
        DataTable GetAllCargoclassProductsDataList();
        /// <summary>
        /// Returns a string, not a bool, for the existence check.
        /// </summary>
        string IsExistsCategoriesID(string spCategoriesID, string spCid);
        string AddCargoclass(SYS.Model.basicinfo.modcargoclass spModcargoclass);
        string ModifyCargoclass(SYS.Model.basicinfo.modcargoclass spModcargoclass);
        /// <summary>
        /// A separate modify used when the categories ID changes as well.
        /// </summary>
        string ModifyCargoclassAndCategoriesID(SYS.Model.basicinfo.modcargoclass spModcargoclass);
        string DeleteCargoclass(string spCid, string spCategoriesID, string spInputer);
        string IsCargoclassExistsProducts(string spCid, string spCategoriesID);
        DataTable GetTableAll(string strWhere);
    }
}
