using System.Linq;
using Rentetor.MetalSlug.Characteristics;
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Abilities.Descriptions
{
    [CreateAssetMenu(fileName = "ModifiersDescriptor", menuName = "MetalSlug/Abilities/ModifiersDescriptor")]
    public class ModifiersDescriptor : RentetorScriptableObject
    {
        public AbilityDescription GetDescription(Modifiers modifiers, string separator) =>
            new AbilityDescription(string.Join(separator, modifiers.entries.Select(m => $"{m.value:+0;-0} {m.characteristic.name}")));
    }
}
