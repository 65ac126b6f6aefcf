/*
 * Coupon code lookup filtered by modStoresCouponCodeList, plus an add that takes a whole list of
 * modMemberIntegralExchangeCoupon records in one call.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.StoreManagement;
using System.Collections.Generic;
using SYS.Cmn;
using SYS.Interface.StoreManagement;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllMemberIntegralExchangeCoupon.
    /// </summary>
    public interface inMemberIntegralExchangeCoupon
    {
        DataTable GetList(modStoresCouponCodeList model);
        int Add(List<modMemberIntegralExchangeCoupon> modelList);
    }
}
