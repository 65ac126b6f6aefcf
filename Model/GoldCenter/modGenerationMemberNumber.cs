using System;

namespace SYS.Model.GoldCenter
{
    public class modGenerationMemberNumber
    {
    }
}
