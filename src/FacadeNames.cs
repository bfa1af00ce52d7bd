/// <summary>
/// Game-wide enums for the scene in use, decorating camera views, decoration slots, unlock methods
/// and audio cue kinds.
/// </summary>
public enum InScene
{
    InGame,
    Decorate
}
public enum DecorateCameraType
{
    FreeWalk,
    Foot,
    Body,
    Hand,
    Head,
    Back,
    Side,
    DressingCenter
}
public enum DecorateType
{
    Body,
    Head,
    Face,
    Hand,
    Back,
    Foot,
    Rail
}
public enum UnlockType
{
    Diamond, Level, WatchAd,DailyBonus
}
public enum TypeAudio
{
    SoundMove,
    SoundRotate,
    SoundScore,
    SoundClick,
    SoundLose,
    SoundBG,
    SoundStop,
    SoundDown,
    SoundWaterDrop
}
