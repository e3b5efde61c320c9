namespace calraLin
{
    /// <summary>
    /// The add-in's one user interface, as UserInterfaceFactory builds it. Creating it touches no
    /// WPF type; only its methods open windows.
    /// </summary>
    static class UIInterface
    {
        /// <summary>
        /// Made on the first use of UIInterface, once per process.
        /// </summary>
        private static readonly AbstractUserInterface m_instance =
            UserInterfaceFactory.GetUserInterface(UserInterfaceFactory.UserInterfaceType.WPF);

        public static AbstractUserInterface Instance
        {
            get { return m_instance; }
        }
    }
}
