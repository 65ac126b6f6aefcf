using System;

namespace SYS.Model.setting
{
    public class moddataDictionary
    {
    }
}
