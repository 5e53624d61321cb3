using Rentetor.Tools;
using System;
using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics
{
    [CreateAssetMenu(fileName = "Stats", menuName = "MetalSlug/Characteristics/Stats")]
    public class Stats : RentetorScriptableObject
    {
        [Serializable] class StatPair : Pair<Characteristic, int> { }
        [Serializable] class SerializedStatDictionary : SerializedDictionary<Characteristic, int, StatPair> { }

        [SerializeField] private SerializedStatDictionary _values = null;

        public int Get(Characteristic characteristic, Modifiers modifiers)
        {
            _values.TryGetValue(characteristic, out var value);
            return value + (modifiers?.Get(characteristic) ?? 0);
        }
    }
}
