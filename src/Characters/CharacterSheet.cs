using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Characters
{
    [CreateAssetMenu(fileName = "CharacterSheet", menuName = "MetalSlug/Characters/CharacterSheet")]
    public class CharacterSheet : RentetorScriptableObject
    {
        public string Prefix => _prefix;

        [SerializeField] private string _prefix = null;
    }
}
