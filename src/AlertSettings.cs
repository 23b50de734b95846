namespace ProcessMonitor
{
    /// <summary>
    /// Process-wide switch for path mismatch notices: true shows each one at once, false gathers
    /// them for 2 s and shows them together.
    /// </summary>
    public static class AlertSettings
    {
        private static bool _immediateMismatchAlert;

        public static bool ImmediateMismatchAlert()
        {
            return _immediateMismatchAlert;
        }

        public static void ImmediateMismatchAlert(bool value)
        {
            _immediateMismatchAlert = value;
        }
    }
}
