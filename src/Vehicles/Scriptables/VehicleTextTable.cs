/*
 * Declares the vehicle-keyed text table asset, which keeps a reference to a VehicleStringTable,
 * and the serializable source type bound to it.
 */
using Rentetor.Tools;
using Rentetor.Tools.Tables;
using System;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Rentetor.MetalSlug.Vehicles
{
    [CreateAssetMenu(fileName = "VehicleTextTable", menuName = "MetalSlug/Vehicles/VehicleTextTable")]
    public class VehicleTextTable : TextTable<VehicleSheet>
    {
        [SerializeField] private VehicleStringTable _oldTexts = null;
    }

    [Serializable]
    public class VehicleTextTableSource : TextTableSource<VehicleSheet, VehicleTextTable> { }
}
