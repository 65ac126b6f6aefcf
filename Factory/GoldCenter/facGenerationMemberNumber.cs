/*
 * Creates the named class via DataAccess.Create and casts it to inGenerationMemberNumber, so a
 * non-implementing class throws InvalidCastException.
 */
namespace SYS.Factory.GoldCenter
{
    public static class facGenerationMemberNumber
    {
        public static SYS.Interface.GoldCenter.inGenerationMemberNumber CreateObject(string className)
        {
            return (SYS.Interface.GoldCenter.inGenerationMemberNumber)DataAccess.Create(className);
        }
    }
}
