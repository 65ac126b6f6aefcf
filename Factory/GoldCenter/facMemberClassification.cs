/*
 * Instantiates the class named by className through DataAccess.Create.
 */
namespace SYS.Factory.GoldCenter
{
    public static class facMemberClassification
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
