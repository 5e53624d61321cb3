using Rentetor.Tools;
using UnityEngine;

namespace Rentetor.MetalSlug.Weapons
{
    [CreateAssetMenu(fileName = "AoEPatron", menuName = "MetalSlug/Weapons/AoEPatron")]
    public class AoEPatron : RentetorScriptableObject { }
}
