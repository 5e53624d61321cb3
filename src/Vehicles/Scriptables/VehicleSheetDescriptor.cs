/*
 * Produces the description text of a vehicle sheet: a hand-written entry, followed by the
 * descriptions of the sheet's abilities.
 */
using Rentetor.MetalSlug.Abilities;
using Rentetor.MetalSlug.Abilities.Descriptions;
using System;
using System.Collections.Generic;
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Vehicles
{
    [CreateAssetMenu(fileName = "VehicleSheetDescriptor", menuName = "MetalSlug/Vehicles/VehicleSheetDescriptor")]
    public class VehicleSheetDescriptor : ContextualizableDescriptor<VehicleSheet>
    {
        [Serializable]
        public class SystemDescription
        {
            public VehicleSheet system;
            public string description;
        }

        [SerializeField] private List<SystemDescription> _entries = null;

        [SerializeField, TextArea] private string _separator = "\nAbilities: ";
        [SerializeField] private string _abilitySeparator = ", ";
        [SerializeField] private AbilityDescriptionsTable _ablityDescriptions = null;

        /// <summary>
        /// Always succeeds, and the sheet's Abilities must be assigned. A sheet with no entry
        /// starts from null text, which string concatenation treats as empty. Such a sheet with
        /// abilities yields only the separator and the ability descriptions. With neither an entry
        /// nor abilities, the text stays null.
        /// </summary>
        protected override bool TryGetValue(VehicleSheet system, out Description<VehicleSheet> description)
        {
            string descriptionText = _entries.Find(e => e.system == system)?.description;
            
            //Abilities
            var abilities = PoolableList<Ability>.Pool();
            system.Abilities.GetAbilities.Fill(abilities.List);

            if (!abilities.List.IsNullOrEmpty())
            {
                descriptionText += _separator;
                descriptionText += _ablityDescriptions.Contextualize(abilities.List, _abilitySeparator);
            }
            abilities.Free();

            description = new Description<VehicleSheet>(system, descriptionText);
            return true;
        }
    }
}
