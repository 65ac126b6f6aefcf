/*
 * Records one handover under a PosOperOnDuty_id to ApproachToOperID, with nullable SaleMoney and
 * HandMoney amounts, a remark and entry stamps.
 */
using System;

namespace SYS.Model.StoreRetailManagement
{
    public class modPosOperApproachTo
    {
        public int? PosOperApproachTo_id { get; set; }
        public string PosOperOnDuty_id { get; set; }
        public string ApproachToOperID { get; set; }
        public decimal? SaleMoney { get; set; }
        public decimal? HandMoney { get; set; }
        public string Remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
