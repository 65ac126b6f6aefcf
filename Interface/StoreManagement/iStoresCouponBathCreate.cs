/*
 * Coupon batch data access: a batch model and its list of coupon code records are added or updated
 * together, codes and barcodes can be checked for existence, and batches are deleted, audited,
 * released and queried.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreRetailManagement;
using SYS.Model.StoreManagement;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresCouponBathCreate.
    /// </summary>
    public interface iStoresCouponBathCreate
    {
        DataTable GetCodeList(modStoresCouponCodeList model);
        DataTable GetList(modStoresCouponBathCreate model);
        int AddCode(modStoresCouponBathCreate model, List<modStoresCouponCodeList> modelList);
        int UpdateCode(modStoresCouponBathCreate model, List<modStoresCouponCodeList> modelList);
        /// <summary>
        /// existCouponCode and existCouponbarcode return bool, so callers can test a value before
        /// AddCode or UpdateCode.
        /// </summary>
        bool existCouponCode(string CouponCode);
        bool existCouponbarcode(string Couponbarcode);
        int Delete(modStoresCouponBathCreate model);
        int Audit(modStoresCouponBathCreate model);
        /// <summary>
        /// The only method here that reads modPosRetailMainOrder, a type from the
        /// StoreRetailManagement model namespace.
        /// </summary>
        DataTable GetPosRetailMainOrderList(modPosRetailMainOrder model);
        DataTable GetStoresCouponBathCreateList(modStoresCouponBathCreate model, string Remoney);
        int Save(List<modStoresCouponRelease> modellist);
        DataTable GetStoresCouponIntegratedQuery(modStoresCouponBathCreate model);
    }
}
