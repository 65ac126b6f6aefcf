/*
 * A single add of one modMemberIntegralAdjustment record, returning an int whose meaning is set by
 * the implementing class.
 */
using System.Data;
using System.Collections.Generic;
using System;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllMemberIntegralAdjustment.
    /// </summary>
    public interface inMemberIntegralAdjustment
    {
        int Add(modMemberIntegralAdjustment model);
    }
}
