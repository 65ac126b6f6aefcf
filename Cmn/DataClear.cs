using System.Data;

namespace SYS.Cmn
{
    public static class DataClear
    {
        /// <summary>
        /// Empties and releases a table once its rows have been read; null is ignored.
        /// </summary>
        public static void clearDTDS(DataTable dt)
        {
            if (dt == null) return;
            dt.Clear();
            dt.Dispose();
        }
    }
}
