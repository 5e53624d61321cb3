using System.Collections.Generic;
using UnityEngine;

namespace Rentetor.MetalSlug.Characters
{
    public class OrientedAnimation
    {
        public OrientedAnimation(List<Sprite> frames, bool flip)
        {
            Frames = frames;
            Flip = flip;
        }

        public List<Sprite> Frames { get; }
        public bool Flip { get; }
    }
}
