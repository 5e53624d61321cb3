using Rentetor.Tools;
using System;
using UnityEngine;

namespace Rentetor.MetalSlug.Characters
{
    [CreateAssetMenu(fileName = "CharacterAnimationsTable", menuName = "MetalSlug/Characters/CharacterAnimationsTable")]
    public class CharacterAnimationsTable : RentetorScriptableObject
    {
        [Serializable] class AnimationPair : Pair<string, MSAnimation> { }
        [Serializable] class SerializedAnimationDictionary : SerializedDictionary<string, MSAnimation, AnimationPair> { }

        [SerializeField] private SerializedAnimationDictionary _animations = null;

        public MSAnimation GetAnim(string name) => _animations.TryGetValue(name, out var animation) ? animation : null;
    }
}
