/*
 * Records the confirmation of an allocation by Allocation_id: a remark, who confirmed it, and
 * when.
 */
using System;

namespace SYS.Model.WarehouseAllocate
{
    public class ModelStoresWarehouseAllocateConfirm
    {
        public string Allocation_id { get; set; }
        public string Confirm_remark { get; set; }
        public string Confirmer { get; set; }
        public DateTime? ConfirmTime { get; set; }
    }
}
