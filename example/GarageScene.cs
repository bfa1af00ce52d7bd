public static class GarageScene
{
    public static void Register()
    {
    }
}
