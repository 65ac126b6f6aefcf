namespace SYS.Cmn
{
    public static class Util
    {
        /// <summary>
        /// Doubles every single quote, so that the value can stand inside a quoted SQL string.
        /// </summary>
        public static string SinglequotesToDouble(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
