namespace QuanoRa
{
    /// <summary>
    /// Evaluated once when the type initializes, so later setting changes are not seen.
    /// </summary>
    class UtilConfig
    {
        // Config path for the assistant xslt file.
        public static string AssistantXsltFilePath
            = Utils.AssistantDataFolder() + @"\" + Properties.Settings.Default.AssistantFileName;
    }
}
