/*
 * Declares customer data access. Add and Update take the customer together with a list of brand
 * discounts. Update also takes lockTag and StopTag strings. ExistCode checks a code against a
 * customer ID. GetList pages results through modDataByPage, and GetBrandList returns the brand
 * rows for one customer.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Cmn;
using System.Collections.Generic;
using SYS.Model.SysPubvar;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllcustomers.
    /// </summary>
    public interface incustomers
    {
        bool ExistCode(string customers_code, string customers_id);
        bool Add(modcustomers model, List<modcustomersToProductBrandDisCount> modelList);
        int GetNumber(string s0);
        /// <summary>
        /// The lock and stop flags travel as separate strings beside the model.
        /// </summary>
        bool Update(modcustomers model, string lockTag, string StopTag, List<modcustomersToProductBrandDisCount> modelList);
        int Delete(modcustomers model);
        modcustomers GetModel(string customers_id);
        DataTable GetList(modcustomers model, modDataByPage v_modelPage);
        DataTable GetBrandList(string customers_id);
    }
}
