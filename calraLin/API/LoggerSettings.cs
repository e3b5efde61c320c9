namespace calraLin.API
{
    /// <summary>
    /// One component's logging settings as exchanged with the engine.
    /// </summary>
    public class LoggerSettings : XMLObject
    {
        public string componentName;
        public string[] availableLogCategories;
        public string[] selectedLogCategories;
        public LogLevel.TYPE selectedLogLevel;

        /// <summary>
        /// Written by the reflection writer of XMLObject; read back here. Missing lists give empty
        /// arrays, and an unknown level keeps the current one.
        /// </summary>
        public override void DeserializeProperties(string sXML)
        {
            componentName = GetElement(sXML, "componentName");
            availableLogCategories = XMLFields.GetStrings(sXML, "availableLogCategories");
            selectedLogCategories = XMLFields.GetStrings(sXML, "selectedLogCategories");
            selectedLogLevel = XMLFields.GetEnum(GetElement(sXML, "selectedLogLevel"), selectedLogLevel);
        }
    }

    /// <summary>
    /// The remote log levels: each is one above the LogFile.LEVEL of the same name, and the names
    /// match OneXLogger.LEVEL.
    /// </summary>
    public class LogLevel
    {
        public enum TYPE { NONE, ERROR, NOTICE, DEBUG, DEBUGH }
    }
}
