/*
 * Reads membership card number rows through a data-access object; GetList is the only operation
 * and passes its query model on unchanged. As in bllMemberClassification, DataTag equal to MSSQL
 * in any letter case selects the MsSql class and every other value the MySql one.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;
using SYS.Model.GoldCenter;
using SYS.Interface.basicinfo;
using SYS.Interface.GoldCenter;
using SYS.Factory.GoldCenter;
using SYS.Cmn;
using SYS.Bll.SysBase;

namespace SYS.Bll.GoldCenter
{
    public class bllMembershipCardNumber
    {
        private readonly inMembershipCardNumber dac;

        public bllMembershipCardNumber()
        {
            // The object comes from facMemberClassification, and the cast throws
            // InvalidCastException if it does not implement inMembershipCardNumber.
            if (SysCmnVar.DataTag.ToUpper() == "MSSQL")
                dac = (inMembershipCardNumber)facMemberClassification.CreateObject("MsSql.GoldCenter.dacmsMembershipCardNumber");
            else
                dac = (inMembershipCardNumber)facMemberClassification.CreateObject("MySql.GoldCenter.dacmsMembershipCardNumber");
        }

        public DataTable GetList(modMembershipCardNumber model)
        {
            return dac.GetList(model);
        }
    }
}
