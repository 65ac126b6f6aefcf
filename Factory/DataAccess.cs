using System;

namespace SYS.Factory
{
    /// <summary>
    /// Creates a data-access class of this assembly by its full class name.
    /// </summary>
    public static class DataAccess
    {
        public static object Create(string className)
        {
            return Activator.CreateInstance(Type.GetType(className, true));
        }
    }
}
