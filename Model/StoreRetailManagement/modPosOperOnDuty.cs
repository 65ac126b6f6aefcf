/*
 * Carries one duty shift of an operator at a TissueID and storage: on and off times, a nullable
 * InitMoney, a state string and a remark.
 */
using System;

namespace SYS.Model.StoreRetailManagement
{
    public class modPosOperOnDuty
    {
        public string PosOperOnDuty_id { get; set; }
        public string OperID { get; set; }
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public DateTime? OnDutyTime { get; set; }
        /// <summary>
        /// Nullable, so a shift not yet ended can hold null here.
        /// </summary>
        public DateTime? OffDutyTime { get; set; }
        public decimal? InitMoney { get; set; }
        public string OnDutyState { get; set; }
        public string Remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
