/*
 * Generator enums cover collider kind, aspect mode, reference mode, UV axis and a yes/no/auto
 * choice. The interfaces describe resource collections, loaders that create and destroy components
 * for a module, external inputs, and modules that answer slot data requests.
 */
using UnityEngine;

namespace FluffyUnderware.Curvy.Generator
{
    public enum CGColliderEnum
    {
        None,
        Mesh,
        Box,
        Sphere
    }

    public enum CGKeepAspectMode
    {
        Off,
        ScaleU,
        ScaleV
    }

    public enum CGReferenceMode
    {
        Source,
        Self
    }

    public enum CGUVEnum
    {
        U,
        V
    }

    public enum CGYesNoAuto
    {
        Yes,
        No,
        Auto
    }

    public interface ICGResourceCollection
    {
        int Count { get; }
        Component[] ItemsArray { get; }
    }

    public interface ICGResourceLoader
    {
        Component Create(CGModule module, string context);
        void Destroy(CGModule module, Component obj, string context, bool kill);
    }

    public interface IExternalInput
    {
        bool SupportsIPE { get; }
    }

    /// <summary>
    /// A path request source, which also reports the path's length and whether it is closed.
    /// </summary>
    public interface IOnRequestPath : IOnRequestProcessing
    {
        float PathLength { get; }
        bool PathIsClosed { get; }
    }

    public interface IOnRequestProcessing
    {
        /// <summary>
        /// Returns data for requestedSlot when the input slot requestedBy asks, using any number of
        /// request parameters.
        /// </summary>
        CGData[] OnSlotDataRequest(CGModuleInputSlot requestedBy, CGModuleOutputSlot requestedSlot, params CGDataRequestParameter[] requests);
    }
}
