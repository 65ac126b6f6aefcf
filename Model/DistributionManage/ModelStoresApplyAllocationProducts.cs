using System;

namespace SYS.Model.DistributionManage
{
    public class ModelStoresApplyAllocationProducts
    {
    }
}
