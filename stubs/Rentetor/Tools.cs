// Replacement for the studio's shared Rentetor library, which can't be had here: only what the project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Rentetor.Tools
{
    public abstract class RentetorScriptableObject : ScriptableObject { }

    public interface IUniqueId
    {
        string UniqueId { get; }
    }

    public interface IContextualizable
    {
        string DisplayName { get; }
    }

    public class ContextualizedTextAttribute : PropertyAttribute { }

    [Serializable]
    public class Pair<TKey, TValue>
    {
        public TKey Key;
        public TValue Value;
    }

    [Serializable]
    public class SerializedDictionary<TKey, TValue, TPair> where TPair : Pair<TKey, TValue>
    {
        [SerializeField] private List<TPair> _pairs = null;

        public bool TryGetValue(TKey key, out TValue value)
        {
            var pair = _pairs.Find(p => EqualityComparer<TKey>.Default.Equals(p.Key, key));
            value = pair != null ? pair.Value : default;
            return pair != null;
        }
    }

    public class PoolableList<T> : IDisposable
    {
        private static readonly Stack<PoolableList<T>> _pool = new Stack<PoolableList<T>>();

        public List<T> List { get; } = new List<T>();

        public static PoolableList<T> Pool() => _pool.TryPop(out var pooled) ? pooled : new PoolableList<T>();

        public static PoolableList<T> Pool(out List<T> list)
        {
            var pooled = Pool();
            list = pooled.List;
            return pooled;
        }

        public void Free()
        {
            List.Clear();
            _pool.Push(this);
        }

        public void Dispose() => Free();
    }

    public static class RentetorExtensions
    {
        public static bool IsNullOrEmpty<T>(this ICollection<T> collection) => collection == null || collection.Count == 0;

        public static void Fill<T>(this IEnumerable<T> source, List<T> list) => list.AddRange(source);

        public static T RemoveAtAndGet<T>(this List<T> list, int index)
        {
            var item = list[index];
            list.RemoveAt(index);
            return item;
        }

        public static void SafeSetGameobjectActive(this Component component, bool active)
        {
            if (component != null)
            {
                component.gameObject.SetActive(active);
            }
        }

        public static void SafeSetSprite(this SpriteRenderer renderer, Sprite sprite)
        {
            if (renderer != null)
            {
                renderer.sprite = sprite;
            }
        }
    }

    public class Description
    {
        public Description(string text) => Text = text;

        public string Text { get; }
    }

    public class Description<T> : Description
    {
        public Description(T value, string text) : base(text) => Value = value;

        public T Value { get; }
    }

    public abstract class ContextualizableDescriptor<T> : RentetorScriptableObject where T : IContextualizable, IUniqueId
    {
        public bool TryGetDescription(T value, out Description<T> description) => TryGetValue(value, out description);

        public string Contextualize(List<T> values, string separator) =>
            string.Join(separator, values.Select(v => $"<link=\"{v.UniqueId}\">{v.DisplayName}</link>"));

        protected abstract bool TryGetValue(T value, out Description<T> description);
    }

    public abstract class LinkResolverModule : RentetorScriptableObject
    {
        public abstract bool TryGetValue(string link, out Description result);
    }
}

namespace Rentetor.Tools.GUI
{
    public interface IUpdateable { }

    public interface IUpdateable<T>
    {
        void RegisterUpdateCallback(T callback, bool toggle);
    }
}

namespace Rentetor.Tools.Tables
{
    public abstract class TextTable<TKey> : RentetorScriptableObject
    {
        [Serializable] class TextPair : Pair<TKey, string> { }
        [Serializable] class SerializedTextDictionary : SerializedDictionary<TKey, string, TextPair> { }

        [SerializeField] private SerializedTextDictionary _texts = null;

        public string GetText(TKey key) => _texts.TryGetValue(key, out var text) ? text : null;
    }

    [Serializable]
    public class TextTableSource<TKey, TTable> where TTable : TextTable<TKey>
    {
        public TTable table;
        public TKey key;

        public string Text => table.GetText(key);
    }
}
