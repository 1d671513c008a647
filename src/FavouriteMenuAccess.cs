namespace MelraRia
{
    /// <summary>
    /// Shared values of the menu buttons: the user whose menu access is being set, the user who
    /// sets it, the sub-menu button size and the last captured button layout.
    /// </summary>
    public static class FavouriteMenuAccess
    {
        public static string UserIdForAccess = "";
        public static string CreationId = "";
        public static int SubMenuWidth = 150;
        public static int btnHeight = 30;
        public static string insertQrValue = "";
    }
}
