using System.Collections;
using UnityEngine;

namespace Rentetor.MetalSlug.Characters
{
    public class CharacterAnimPlayer : MonoBehaviour
    {
        [SerializeField] private SpriteRenderer _renderer = null;

        private OrientedAnimation _current;
        private int _frame;
        private Coroutine _tick;

        public SpriteRenderer Renderer => _renderer;

        public void InitTick() => _tick = StartCoroutine(Tick());
        public void StopTick() => StopCoroutine(_tick);

        public void PlayOnce(OrientedAnimation animation)
        {
            _current = animation;
            _frame = 0;
        }

        public void ClearCurrent() => _current = null;

        public IEnumerator WaitForCurrentChange(OrientedAnimation animation)
        {
            while (_current == animation)
            {
                yield return null;
            }
        }

        private IEnumerator Tick()
        {
            while (true)
            {
                if (_current != null && _frame < _current.Frames.Count)
                {
                    _renderer.sprite = _current.Frames[_frame++];
                    _renderer.flipX = _current.Flip;
                }
                else
                {
                    _current = null;
                }

                yield return null;
            }
        }
    }
}
