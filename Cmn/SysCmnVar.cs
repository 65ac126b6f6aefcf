using System.Configuration;

namespace SYS.Cmn
{
    /// <summary>
    /// Settings shared by every layer, read from the application's App.config.
    /// </summary>
    public static class SysCmnVar
    {
        /// <summary>
        /// Database tag: MYSQL selects the MySql data-access classes, anything else the MsSql ones.
        /// </summary>
        public static string DataTag = ConfigurationManager.AppSettings["DataTag"];
    }
}
