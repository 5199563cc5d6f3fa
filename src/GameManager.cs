public static class GameManager
{
    public static bool IsGameStarted;
}
