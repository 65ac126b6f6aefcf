// Namespaces that src/ imports and that hold no class of their own.
namespace SYS.Model.SyncData { }
namespace SYS.Model.BasicInfo { }
namespace SYS.Model.FundIn { }
namespace SYS.Bll.tool { }
