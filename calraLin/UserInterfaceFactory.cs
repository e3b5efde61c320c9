/*
 * Returns a new WPFUserInterface for the WPF type and null for WinForms, so callers must handle a
 * null interface.
 */
namespace calraLin
{
    internal class UserInterfaceFactory
    {
        public enum UserInterfaceType { WPF, WinForms };
        public static AbstractUserInterface GetUserInterface(UserInterfaceType type)
        {
            AbstractUserInterface UI = null;

            if (type == UserInterfaceType.WPF)
            {
                UI = new WPFUserInterface();
            }
            else
                UI = null;
            return UI;
        }
    }
}
