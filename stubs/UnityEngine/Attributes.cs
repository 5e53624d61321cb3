// Stand-in for the Unity engine's attributes, which can't run here: only what the project calls.
using System;

namespace UnityEngine
{
    public class PropertyAttribute : Attribute { }

    public class SerializeField : Attribute { }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    public class TextAreaAttribute : PropertyAttribute
    {
        public TextAreaAttribute() { }

        public TextAreaAttribute(int minLines, int maxLines) { }
    }
}

namespace UnityEngine.AddressableAssets
{
    public class AssetReferenceAtlasedSprite { }
}
