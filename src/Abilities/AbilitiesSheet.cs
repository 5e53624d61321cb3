using System.Collections.Generic;
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Abilities
{
    [CreateAssetMenu(fileName = "AbilitiesSheet", menuName = "MetalSlug/Abilities/AbilitiesSheet")]
    public class AbilitiesSheet : RentetorScriptableObject
    {
        public List<Ability> GetAbilities => _abilities;

        [SerializeField] private List<Ability> _abilities = null;
    }
}
