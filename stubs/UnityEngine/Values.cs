// Stand-in for the Unity engine (UnityEngine): the Rect and LayerMask value types.
namespace UnityEngine
{
    public struct Rect
    {
        public float x;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.width = width; this.height = height; }

        public Vector2 size { get { return new Vector2(width, height); } }
    }

    /// <summary>A bit set of layers (bit n = layer n); converts to and from int.</summary>
    public struct LayerMask
    {
        int mask;

        public static implicit operator int(LayerMask m) { return m.mask; }
        public static implicit operator LayerMask(int v) { return new LayerMask { mask = v }; }
    }
}
