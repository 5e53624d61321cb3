using Rentetor.Tools;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Rentetor.MetalSlug.Characters
{
    [Serializable]
    public class MSAnimation
    {
        [Serializable] class FramesPair : Pair<string, List<Sprite>> { }
        [Serializable] class SerializedFramesDictionary : SerializedDictionary<string, List<Sprite>, FramesPair> { }

        [SerializeField] private SerializedFramesDictionary _directions = null;

        public OrientedAnimation GetOrientedAnim(string direction, bool flip) =>
            _directions.TryGetValue(direction, out var frames) ? new OrientedAnimation(frames, flip) : null;
    }
}
