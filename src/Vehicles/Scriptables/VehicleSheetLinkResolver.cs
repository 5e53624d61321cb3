/*
 * Resolves a link string to a vehicle description by matching it against the UniqueId, which is
 * the asset name, of the listed sheets.
 */
using System.Collections.Generic;
using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Vehicles
{
    [CreateAssetMenu(fileName = "VehicleSheetLinkResolver", menuName = "MetalSlug/Vehicles/VehicleSheetLinkResolver")]
    class VehicleSheetLinkResolver : LinkResolverModule
    {
        [SerializeField] private List<VehicleSheet> _table = null;
        [SerializeField] private VehicleSheetDescriptor _descriptor = null;

        public override bool TryGetValue(string link, out Description result)
        {
            var vehicleSheet = _table.Find(s => s.UniqueId == link);
            // Fails when no listed sheet has that id or when the descriptor gives no description.
            // When ids repeat, the first sheet is used.
            if (vehicleSheet == null
                || !_descriptor.TryGetDescription(vehicleSheet, out var vehicleDescription))
            {
                result = null;
                return false;
            }

            result = vehicleDescription;
            return true;
        }
    }
}
