// Registers every scene builder (and the assets they need) with the engine stand-in.
public static class Scenes
{
    public static void RegisterAll()
    {
        InGameMainScene.Register();
        GarageScene.Register();
        CoverScene.Register();
    }
}
