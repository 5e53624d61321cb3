using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Abilities
{
    [CreateAssetMenu(fileName = "Ability", menuName = "MetalSlug/Abilities/Ability")]
    public class Ability : RentetorScriptableObject, IContextualizable, IUniqueId
    {
        public string DisplayName => _displayName;
        public string UniqueId => name;

        [SerializeField] private string _displayName = null;
    }
}
