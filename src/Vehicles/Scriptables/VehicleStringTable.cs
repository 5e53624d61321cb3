/*
 * Stores a multi-line text for each vehicle sheet. Two lookups read it, and they differ only in
 * how a missing sheet is reported.
 */
using Rentetor.Tools;
using System;
using UnityEngine;

namespace Rentetor.MetalSlug.Vehicles
{
    [CreateAssetMenu(fileName = "VehicleStringTable", menuName = "MetalSlug/Vehicles/VehicleStringTable")]
    public class VehicleStringTable : RentetorScriptableObject
    {
        // Dictionary setup
        [Serializable] class Text { [TextArea(4, 10), SerializeField] public string text = ""; }
        [Serializable] class VehicleTextPair : Pair<VehicleSheet, Text> { }
        [Serializable] class SerializedVehicleTextDictionary : SerializedDictionary<VehicleSheet, Text, VehicleTextPair> { }

        [SerializeField] private SerializedVehicleTextDictionary _entries = null;

        /// <summary>
        /// On a miss the text is empty and the result is false. GetText returns null instead, so
        /// its callers can tell a missing entry from an empty one.
        /// </summary>
        public bool TryGetText(VehicleSheet sheet, out string text)
        {
            bool hasValue = _entries.TryGetValue(sheet, out var textSource);
            text = hasValue ? textSource.text : string.Empty;
            return hasValue;
        }
        public string GetText(VehicleSheet sheet)
        {
            if (TryGetText(sheet, out var text))
            {
                return text;
            }

            return null;
        }
    }
}
