namespace Rentetor.MetalSlug.Abilities.Descriptions
{
    public class AbilityType
    {
        public AbilityType(string fullType, string shortType)
        {
            FullType = fullType;
            ShortType = shortType;
        }

        public string FullType { get; }
        public string ShortType { get; }
    }
}
