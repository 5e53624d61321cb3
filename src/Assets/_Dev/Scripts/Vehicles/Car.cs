/*
 * Plays a vehicle's layered sprite animations, both for the vehicle body and for its passengers.
 * Each Layer pairs a CharacterAnimPlayer with entries that map keys to animation names. PlayCar
 * runs the matching animation on every body layer at once. PlayPassenger finds one passenger layer
 * by id and builds the animation name from a character sheet. GetRun turns ticking on for all
 * layers, runs the subclass hook OnPlay, then turns ticking off again.
 */
using System.Collections;
using System.Collections.Generic;
using Rentetor.Helpers.Coroutines;
using Rentetor.MetalSlug.Characters;
using UnityEngine;
using Rentetor.Tools;
using Rentetor.Tools.FSM;

namespace Rentetor.MetalSlug.Vehicules
{
    public class Car : TransitionView
    {
        protected override IEnumerator GetRun()
        {
            ToggleTick(toggle: true);

            //do the transition
            yield return OnPlay();

            ToggleTick(toggle: false);
        }

        [SerializeField] private CharacterAnimationsTable _table = null;
        [SerializeField] private List<CharacterSheet> _passengerOrder = null;
        [SerializeField] private List<Layer> _car = null;
        [SerializeField] private List<PassengersLayer> _passengers = null;

        /// <summary>
        /// Starts one coroutine for each body layer that has an entry for key, then waits until
        /// they have all finished. Layers without the key are skipped. The pooled coroutine list is
        /// released when the using block ends, after the wait.
        /// </summary>
        public IEnumerator PlayCar(string key)
        {
            using (PoolableList<WaitForRentetorCoroutine>.Pool(out var coroutines))
            {
                foreach (var layer in _car)
                {
                    if (layer.TryGetPrefix(key, out var prefix, out bool clean))
                    {
                        CoroutineHelper.StartAndAddRoutine(routine: Animate(layer.anim, prefix, clean),
                            coroutines);
                    }
                }

                yield return CoroutineHelper.WaitForRoutines(coroutines);
            }
        }

        /// <summary>
        /// Returns the animation enumerator without starting it, or null when the id or key is
        /// unknown, so callers must check for null. The stored value is a format string: a value of
        /// "{0}_sit" with a sheet Prefix of "hero" plays "hero_sit".
        /// </summary>
        public IEnumerator PlayPassenger(string passengerId, string key, CharacterSheet sheet)
        {
            if (TryGetPassengerLayer(passengerId, out var layer))
            {
                if (layer.TryGetPrefix(key, out var prefix, out bool clean))
                {
                    //Apply passenger meta-prefix
                    var profilePrefix = string.Format(prefix, sheet.Prefix);
                    return Animate(layer.anim, profilePrefix, clean);
                }
            }

            return null;
        }

        public void ClearAll()
        {
            foreach (var layer in _car)
            {
                layer.Clear();
            }

            foreach (var layer in _passengers)
            {
                layer.layer.Clear();
            }
        }

        /// <summary>
        /// Hook where subclasses run the transition while all layers are ticking.
        /// </summary>
        protected virtual IEnumerator OnPlay()
        {
            return null;
        }

        /// <summary>
        /// The player is activated before the table lookup, so a missing animation leaves the
        /// object shown but unchanged. The coroutine waits until the player's current animation is
        /// no longer this one. When cleanup is asked for, it then clears the player and blanks the
        /// sprite so the last frame does not stay on screen.
        /// </summary>
        private IEnumerator Animate(CharacterAnimPlayer player, string anim, bool cleanAfterAnimation)
        {
            player.SafeSetGameobjectActive(true);

            var msAnimation = _table.GetAnim(anim);

            if (msAnimation == null)
            {
                yield break;
            }

            var orientedAnimation =
                msAnimation.GetOrientedAnim(direction: string.Empty, flip: true); //Remove orientation (flip)

            player.ClearCurrent();
            player.PlayOnce(orientedAnimation);
            yield return player.WaitForCurrentChange(orientedAnimation);

            if (cleanAfterAnimation)
            {
                player.ClearCurrent();
                player.Renderer.SafeSetSprite(null);
            }
        }

        /// <summary>
        /// Linear search. When two passenger layers share an id, the first one wins.
        /// </summary>
        private bool TryGetPassengerLayer(string id, out Layer layer)
        {
            foreach (var element in _passengers)
            {
                if (element.id == id)
                {
                    layer = element.layer;
                    return true;
                }
            }

            layer = null;
            return false;
        }

        private void ToggleTick(bool toggle)
        {
            foreach (var layer in _car)
            {
                layer.ToggleTick(toggle);
            }

            foreach (var layer in _passengers)
            {
                layer.layer.ToggleTick(toggle);
            }
        }

        /// <summary>
        /// Mutates the caller's list, which must not be empty. The entry at index 0 is removed as
        /// the driver, and the rest are ordered by their position in _passengerOrder; sheets
        /// missing from that order get index -1 and sort first. Example: with order [A, B, C] and
        /// passengers [D, C, A], the driver is D and the passengers become [A, C].
        /// </summary>
        protected void SortingPassengers(List<CharacterSheet> passengers, out CharacterSheet driver)
        {
            driver = passengers.RemoveAtAndGet(0);
            passengers.Sort((p1, p2) => _passengerOrder.IndexOf(p1) - _passengerOrder.IndexOf(p2));
        }

        [System.Serializable]
        class Prefix
        {
            /// <summary>
            /// Matched against the key given to PlayCar or PlayPassenger. On passenger layers,
            /// Value is a format string that takes the sheet prefix as {0}.
            /// </summary>
            public string Key;
            public string Value;
            public bool cleanAfterAnimation;
        }

        [System.Serializable]
        class PassengersLayer
        {
            public string id;
            public Layer layer;
        }

        [System.Serializable] class PrefixDictionary : Dictionary<string, string> { }

        [System.Serializable]
        class Layer
        {
            public CharacterAnimPlayer anim;
            public List<Prefix> prefix;

            /// <summary>
            /// The first entry with an equal key wins. On a miss the prefix is empty and no cleanup
            /// is requested.
            /// </summary>
            public bool TryGetPrefix(string key, out string prefix, out bool cleanAfterAnimation)
            {
                foreach (var element in this.prefix)
                {
                    if (element.Key == key)
                    {
                        prefix = element.Value;
                        cleanAfterAnimation = element.cleanAfterAnimation;
                        return true;
                    }
                }

                prefix = string.Empty;
                cleanAfterAnimation = false;
                return false;
            }

            public void ToggleTick(bool toggle)
            {
                if (anim != null)
                {
                    if (toggle)
                    {
                        anim.InitTick();
                    }
                    else
                    {
                        anim.StopTick();
                    }
                }
            }

            public void Clear()
            {
                anim.ClearCurrent();
                anim.Renderer.SafeSetSprite(null);
            }
        }
    }
}
