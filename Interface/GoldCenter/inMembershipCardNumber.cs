/*
 * A single read for membership card numbers: the implementing class turns a
 * modMembershipCardNumber filter into a DataTable for the card number business class.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;
using SYS.Model.GoldCenter;
using SYS.Interface.basicinfo;
using SYS.Interface.GoldCenter;
using SYS.Cmn;

namespace SYS.Interface.GoldCenter
{
    /// <summary>
    /// Data access used by SYS.Bll.GoldCenter.bllMembershipCardNumber.
    /// </summary>
    public interface inMembershipCardNumber
    {
        DataTable GetList(modMembershipCardNumber model);
    }
}
