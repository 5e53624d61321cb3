/*
 * Asset that describes one vehicle: display name, prefix and suffix strings, height, icon, stats,
 * abilities, area-of-effect damage and pattern, and weapons. The vehicle tables and descriptors
 * use the sheet itself as their key. UniqueId is the asset's name, so renaming the asset changes
 * the id that saves and link lookups rely on.
 */
using Rentetor.MetalSlug.Abilities;
using Rentetor.MetalSlug.Characteristics;
using Rentetor.MetalSlug.Weapons;
using System;
using System.Collections.Generic;
using Rentetor.Tools;
using Rentetor.Tools.GUI;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Rentetor.MetalSlug.Vehicles
{
    [CreateAssetMenu(fileName = "VehicleSheet", menuName = "MetalSlug/Vehicles/VehicleSheet")]
    public class VehicleSheet : RentetorScriptableObject, IContextualizable, IUniqueId, IUpdateable, IUpdateable<Action>
    {
        /// <summary>
        /// Compute and return the given characteristic value with modifiers.
        /// </summary>
        public int GetValue(Characteristic characteristic, Modifiers modifiers) => _stats.Get(characteristic, modifiers);

        /// <summary>
        /// Translated name that the player sees.
        /// </summary>
        public string DisplayName => _displayName;

        /// <summary>
        /// Unique id used for saving data and save files.
        /// </summary>
        public string UniqueId => name;
        public string Prefix => _prefix;
        public string Suffix => _suffix;

        public int Height => _height;
        public List<WeaponSheet> Weapons => _weapons;

        public AssetReferenceAtlasedSprite IconRef => _iconRef;

        public AbilitiesSheet Abilities => _abilities;
        public AoEPatron AoePatron => _aoePatron;
        public int AoeDamage => _aoeDamage;

        /// <summary>
        /// Each of these is true while its matching field is unassigned.
        /// </summary>
        private bool ShowCreateStats => _stats == null;
        private bool ShowCreateAbilities => _abilities == null;
        private bool ShowCreateAoePatron => _aoePatron == null;

        [SerializeField] private string _displayName = null;
        [SerializeField] private string _prefix = "vehicle";
        [SerializeField] private string _suffix = null;
        [SerializeField] private int _height = 0;

        [SerializeField] private AssetReferenceAtlasedSprite _iconRef = null;

        [SerializeField] private Stats _stats = null;
        [SerializeField] private AbilitiesSheet _abilities = null;

        [SerializeField] private int _aoeDamage = 0;
        [SerializeField] private AoEPatron _aoePatron = null;

        [SerializeField] private List<WeaponSheet> _weapons = null;

        /// <summary>
        /// Returns the display name, which stays null until one is set on the asset.
        /// </summary>
        public override string ToString()
        {
            return _displayName;
        }
        public void RegisterUpdateCallback(Action callback, bool toggle)
        {
        }
    }
}
