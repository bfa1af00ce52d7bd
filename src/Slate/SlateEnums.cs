namespace Slate
{
    /// <summary>
    /// Toggle flips the current state instead of setting it.
    /// </summary>
    public enum ActiveState
    {
        Disable,
        Enable,
        Toggle
    }

    /// <summary>
    /// Linear is 0. After it, each curve appears as an In, Out, InOut triple, so the order must
    /// stay intact for saved values.
    /// </summary>
    public enum EaseType
    {
        Linear,
        QuadraticIn,
        QuadraticOut,
        QuadraticInOut,
        QuarticIn,
        QuarticOut,
        QuarticInOut,
        QuinticIn,
        QuinticOut,
        QuinticInOut,
        CubicIn,
        CubicOut,
        CubicInOut,
        ExponentialIn,
        ExponentialOut,
        ExponentialInOut,
        CircularIn,
        CircularOut,
        CircularInOut,
        SinusoidalIn,
        SinusoidalOut,
        SinusoidalInOut,
        ElasticIn,
        ElasticOut,
        ElasticInOut,
        BounceIn,
        BounceOut,
        BounceInOut,
        BackIn,
        BackOut,
        BackInOut
    }
}
