using System.Collections.Generic;

namespace zalraria.utils
{
    public static partial class Unidecoder
    {
        static private readonly Dictionary<int, string[]> characters;
    }
}
