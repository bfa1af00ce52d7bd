// Stand-in for TypeSafe (namespace TypeSafe): the types the generated catalogues SRResources,
// SRLayers and SRInput are made of. A Resource<T> names an asset under Resources/ and loads it with
// Resources.Load<T>(path); PrefabResource is a Resource<GameObject>; Layer (a layer's name and index)
// and InputAxis (an axis name) keep nothing. TypeSafeUtil filters a catalogue by asset type and unloads it.
using System.Collections.Generic;
using UnityEngine;

namespace TypeSafe
{
    public interface IResource
    {
        void Unload();
    }

    public class Resource<T> : IResource where T : Object
    {
        readonly string path;
        T loaded;

        public Resource(string name, string path)
        {
            this.path = path;
        }

        public T Load()
        {
            if (loaded == null) loaded = Resources.Load<T>(path);
            return loaded;
        }

        public void Unload()
        {
            if (loaded != null && !(loaded is GameObject)) Resources.UnloadAsset(loaded);
            loaded = null;
        }
    }

    public class PrefabResource : Resource<GameObject>
    {
        public PrefabResource(string name, string path) : base(name, path)
        {
        }
    }

    public static class TypeSafeUtil
    {
        /// <summary>The entries whose asset type is exactly T, in catalogue order.</summary>
        public static List<Resource<T>> GetResourcesOfType<T>(IEnumerable<IResource> resources) where T : Object
        {
            var list = new List<Resource<T>>();
            foreach (IResource r in resources)
            {
                if (r is Resource<T> typed) list.Add(typed);
            }
            return list;
        }

        public static void UnloadAll(IEnumerable<IResource> resources)
        {
            foreach (IResource r in resources) r.Unload();
        }
    }

    public class Layer
    {
        public Layer(string name, int index)
        {
        }
    }

    public class InputAxis
    {
        public InputAxis(string name)
        {
        }
    }
}
