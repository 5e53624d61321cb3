namespace Rentetor.MetalSlug.Abilities.Descriptions
{
    public class AbilityDescription
    {
        public AbilityDescription(string description) => Description = description;

        public string Description { get; }
    }
}
