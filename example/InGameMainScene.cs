public static class InGameMainScene
{
    public static void Register()
    {
    }
}
