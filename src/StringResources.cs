namespace ProcessMonitor
{
    public static class StringResources
    {
        /// <summary>
        /// The culture a new configuration starts with, the same one LanguageManager starts with.
        /// </summary>
        public static string DefaultLanguage()
        {
            return "ko-KR";
        }
    }
}
