/*
 * Declares an empty class Bll with only a parameterless constructor, no fields and no behavior.
 */
namespace SYS.Bll
{
    public class Bll
    {
        public Bll()
        {
        }
    }
}
