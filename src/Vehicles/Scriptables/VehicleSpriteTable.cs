using Rentetor.Tools;
using System;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Rentetor.MetalSlug.Vehicles
{
    [CreateAssetMenu(fileName = "VehicleSpriteTable", menuName = "MetalSlug/Vehicles/VehicleSpriteTable")]
    public class VehicleSpriteTable : RentetorScriptableObject
    {
        // Dictionary setup
        [Serializable] class VehicleSpriteRefPair : Pair<VehicleSheet, AssetReferenceAtlasedSprite> { }
        [Serializable] class SerializedVehicleSpriteRefDictionary : SerializedDictionary<VehicleSheet, AssetReferenceAtlasedSprite, VehicleSpriteRefPair> { }

        [SerializeField] private SerializedVehicleSpriteRefDictionary _entriesRef = null;

        /// <summary>
        /// Get the sprite for this vehicle in the table.
        /// </summary>
        public bool TryGetValue(VehicleSheet key, out AssetReferenceAtlasedSprite value) => _entriesRef.TryGetValue(key, out value);

        /// <summary>
        /// Get the sprite for this vehicle in the table.
        /// </summary>
        public AssetReferenceAtlasedSprite GetValue(VehicleSheet key)
        {
            if (TryGetValue(key, out var value))
            {
                return value;
            }

            return null;
        }
    }
}
