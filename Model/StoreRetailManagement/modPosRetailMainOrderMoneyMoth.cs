using System;

namespace SYS.Model.StoreRetailManagement
{
    /// <summary>A payment of a sale: the method (cash, card, coupon ...) and the money paid with it.</summary>
    public class modPosRetailMainOrderMoneyMoth
    {
        public int? PosRetailMainOrderMoneyMoth_id { get; set; }
        public string PosRetailMainOrder_id { get; set; }
        public string MoneyMoth_id { get; set; }
        public string MoneyMothName { get; set; }
        public decimal? PayMoney { get; set; }
    }
}
