using Rentetor.Tools;

namespace Rentetor.MetalSlug.Abilities.Descriptions
{
    public abstract class AbilityDescriptor : RentetorScriptableObject
    {
        public abstract bool TryGetDescription(Ability ability, out AbilityDescription description);
        public abstract bool TryGetType(Ability ability, out AbilityType type);
    }
}
