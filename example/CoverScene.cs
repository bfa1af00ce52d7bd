public static class CoverScene
{
    public static void Register()
    {
    }
}
