public enum ScreenId
{
    Main,
    Game,
    CharSelect
}
