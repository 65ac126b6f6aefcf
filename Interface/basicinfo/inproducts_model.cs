/*
 * Declares four paged product reads. Each takes modProductskQuery and modDataByPage and returns a
 * DataTable: a plain list, a one-to-many list, one product with several providers, and multiple
 * packaging.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Cmn;
using SYS.Model.ProductsComm;
using SYS.Model.SysPubvar;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllproducts_model.
    /// </summary>
    public interface inproducts_model
    {
        DataTable GetList(modProductskQuery model, modDataByPage v_modelPage);
        DataTable GetOneToManyList(modProductskQuery model, modDataByPage v_modelPage);
        DataTable GetOneproduct_multiprovider(modProductskQuery model, modDataByPage v_modelPage);
        DataTable Getmulti_productpackaging(modProductskQuery model, modDataByPage v_modelPage);
    }
}
