/*
 * Maps each ability to the vehicles it applies to and to the modifiers it grants while one of
 * those vehicles is used. The two lookups that take an equipped vehicle return the modifiers only
 * when three things hold: the ability has an entry, its vehicle list is assigned, and the list
 * contains that vehicle. The third lookup hands out the whole vehicle list instead.
 */
using Rentetor.MetalSlug.Abilities;
using Rentetor.MetalSlug.Characteristics;
using System;
using System.Collections.Generic;
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Vehicles
{
    [CreateAssetMenu(fileName = "AbilityVehicleModifiersTable", menuName = "MetalSlug/Vehicles/AbilityVehicleModifiersTable")]
    public class AbilityVehicleModifiersTable : RentetorScriptableObject
    {
        [Serializable] class VehicleModifiers
        {
            public List<VehicleSheet> validVehicles = null;
            public Modifiers modifiers = null;
        }

        [Serializable] class AbilityVehicleModifiers : Pair<Ability, VehicleModifiers> { }
        [Serializable] class SerializedAbilityVehicleModifiersDictionary : SerializedDictionary<Ability, VehicleModifiers, AbilityVehicleModifiers> { }
        [SerializeField] SerializedAbilityVehicleModifiersDictionary _entries = null;

        /// <summary>
        /// Makes the same test as the TryGetValue overload below, but reports a miss as null. An
        /// entry with a null vehicle list never matches.
        /// </summary>
        public Modifiers GetModifiers(Ability ability, VehicleSheet equippedVehicleSheet)
        {
            if (_entries.TryGetValue(ability, out var entry))
            {
                //Retrieve mods with same type
                if (entry.validVehicles != null)
                {
                    if (entry.validVehicles.Contains(equippedVehicleSheet))
                    {
                        return entry.modifiers;
                    }
                }
            }

            return null;
        }

        public bool TryGetValue(Ability ability, VehicleSheet equippedVehicleSheet, out Modifiers modifiers)
        {
            if (_entries.TryGetValue(ability, out var entry))
            {
                //Retrieve mods with same type
                if (entry.validVehicles != null)
                {
                    if (entry.validVehicles.Contains(equippedVehicleSheet))
                    {
                        modifiers = entry.modifiers;
                        return true;
                    }
                }
            }

            modifiers = null;
            return false;
        }

        /// <summary>
        /// Succeeds for any entry with an assigned vehicle list, even an empty one. The list is
        /// copied into a pooled list, so edits to the copy do not reach the asset's list. The
        /// caller must Free the copy after use.
        /// </summary>
        public bool TryGetValue(Ability ability, out PoolableList<VehicleSheet> validVehicles, out Modifiers modifiers)
        {
            if (_entries.TryGetValue(ability, out var entry))
            {
                if (entry.validVehicles != null)
                {
                    validVehicles = PoolableList<VehicleSheet>.Pool();
                    validVehicles.List.AddRange(entry.validVehicles);
                    modifiers = entry.modifiers;
                    return true;
                }
            }

            validVehicles = null;
            modifiers = null;
            return false;
        }
    }
}
