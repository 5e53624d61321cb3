using System;
using System.Collections.Generic;
using System.Linq;

namespace Rentetor.MetalSlug.Characteristics
{
    [Serializable]
    public class Modifier
    {
        public Characteristic characteristic;
        public int value;
    }

    [Serializable]
    public class Modifiers
    {
        public List<Modifier> entries = null;

        public int Get(Characteristic characteristic) => entries.Where(m => m.characteristic == characteristic).Sum(m => m.value);
    }
}
