/*
 * Editor tool types include attribute option flags, message severity, value clamping, a group
 * path, singleton merging and a pool contract.
 */
namespace FluffyUnderware.DevTools
{
    public enum AttributeOptionsFlags
    {
        None = 0,
        Compact = 1,
        Clipboard = 128,
        Zero = 256,
        One = 512,
        Negate = 1024,
        /// <summary>
        /// 1920 = 128 + 256 + 512 + 1024, that is Clipboard, Zero, One and Negate. FullCompact
        /// (1921) also adds Compact (1).
        /// </summary>
        Full = 1920,
        FullCompact = 1921
    }

    public enum DTMessageType
    {
        None,
        Info,
        Warning,
        Error
    }

    public enum DTValueClamping
    {
        None,
        Min,
        Max,
        Range
    }

    public interface IDTGroupParsingAttribute
    {
        string Path { get; }
    }

    public interface IDTSingleton
    {
        void MergeDoubleLoaded(IDTSingleton newInstance);
    }

    public interface IPool
    {
        string Identifier { get; set; }
        PoolSettings Settings { get; }
        void Clear();
        void Reset();
        void Update();
        int Count { get; }
    }

    /// <summary>
    /// OnBeforePush is for an item entering a pool, and OnAfterPop is for an item leaving it.
    /// </summary>
    public interface IPoolable
    {
        void OnBeforePush();
        void OnAfterPop();
    }
}
