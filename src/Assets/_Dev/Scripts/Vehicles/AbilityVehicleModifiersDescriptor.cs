/*
 * Builds the player-facing text and type label for abilities that grant modifiers while a unit
 * uses certain vehicles. Both public methods look the ability up in _table, which hands back a
 * pooled copy of the valid vehicle list plus the modifiers, and each method frees that list before
 * it returns. The description fills the [VEHICLES] and [MODS] placeholders of _format with text
 * from _vehicleSheetDescriptor and _modifiersDescriptor. The type is a fixed pair of full and
 * short formats.
 */
using Rentetor.MetalSlug.Abilities;
using Rentetor.MetalSlug.Abilities.Descriptions;
using Rentetor.MetalSlug.Characteristics;
using UnityEngine;
using Rentetor.Tools;

namespace Rentetor.MetalSlug.Vehicles
{
    [CreateAssetMenu(fileName = "AbilityVehicleModifiersDescriptor",
        menuName = "MetalSlug/Vehicles/AbilityVehicleModifiersDescriptor")]
    class AbilityVehicleModifiersDescriptor : AbilityDescriptor
    {
        public override bool TryGetDescription(Ability ability, out AbilityDescription description)
        {
            if (_table.TryGetValue(ability, out var vehicles, out var modifiers))
            {
                // The vehicle list is turned into text before Free is called, because the pooled
                // list must not be read after it has been freed.
                var vehiclesDescription = _vehicleSheetDescriptor.Contextualize(vehicles.List, _weaponsSeparator);
                vehicles.Free();

                //Description
                var modifiersDescription = _modifiersDescriptor.GetDescription(modifiers, _modsSeparator).Description;

                description = new AbilityDescription(_format
                    .Replace("[VEHICLES]", vehiclesDescription)
                    .Replace("[MODS]", modifiersDescription));

                return true;
            }

            description = null;
            return false;
        }

        public override bool TryGetType(Ability ability, out AbilityType type)
        {
            // Only the presence of an entry matters here: the modifiers are discarded and the
            // pooled list is freed at once.
            if (_table.TryGetValue(ability, out var vehicles, out _))
            {
                vehicles.Free();
                type = new AbilityType(_fullTypeFormat, _shortTypeFormat);
                return true;
            }

            type = null;
            return false;
        }

        [SerializeField, ContextualizedText] private string _format = "When the unit uses a [VEHICLES], they are awarded:\n- [MODS]";

        [SerializeField, TextArea] private string _weaponsSeparator = "or ";
        [SerializeField, TextArea] private string _modsSeparator = "\n- ";
        [SerializeField, ContextualizedText] private string _fullTypeFormat = "[Perk]";
        [SerializeField, ContextualizedText] private string _shortTypeFormat = "<link=\"Perk\">Pe</link>";

        [SerializeField] private AbilityVehicleModifiersTable _table = null;
        [SerializeField] private ModifiersDescriptor _modifiersDescriptor = null;
        [SerializeField] private VehicleSheetDescriptor _vehicleSheetDescriptor = null;
    }
}
