using System.Collections.Generic;
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Abilities.Descriptions
{
    [CreateAssetMenu(fileName = "AbilityDescriptionsTable", menuName = "MetalSlug/Abilities/AbilityDescriptionsTable")]
    public class AbilityDescriptionsTable : ContextualizableDescriptor<Ability>
    {
        [SerializeField] private List<AbilityDescriptor> _descriptors = null;

        protected override bool TryGetValue(Ability ability, out Description<Ability> description)
        {
            foreach (var descriptor in _descriptors)
            {
                if (descriptor.TryGetDescription(ability, out var abilityDescription))
                {
                    description = new Description<Ability>(ability, abilityDescription.Description);
                    return true;
                }
            }

            description = null;
            return false;
        }
    }
}
