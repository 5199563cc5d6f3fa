public enum PopupId
{
    Resume,
    Loading,
    Money
}
