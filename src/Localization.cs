// These accessors stand for strings that the program hides; StringTable.cs is that hidden store
// and its byte block is not in the repository. They are not decoded: each returns its own name
// as an opaque token, so the service's log lines show the token and the WMI query built from one
// fails, which leaves the path lookup to the MainModule fallback.
namespace ProcessMonitor.Localization
{
    internal static class j
    {
        internal static string 좩() { return nameof(좩); }
        internal static string 좭() { return nameof(좭); }
        internal static string 죄() { return nameof(죄); }
        internal static string 줓좩() { return nameof(줓좩); }
        internal static string 줓좫() { return nameof(줓좫); }
        internal static string 줓좭() { return nameof(줓좭); }
        internal static string 줓좲() { return nameof(줓좲); }
        internal static string 줓좳() { return nameof(줓좳); }
        internal static string 줓좶() { return nameof(줓좶); }
        internal static string 줓죋() { return nameof(줓죋); }
        internal static string 줓죌() { return nameof(줓죌); }
        internal static string 줓죔() { return nameof(줓죔); }
        internal static string 줓죖() { return nameof(줓죖); }
        internal static string 줓죟() { return nameof(줓죟); }
        internal static string 줓죨() { return nameof(줓죨); }
        internal static string 줓죲() { return nameof(줓죲); }
        internal static string 줓죵() { return nameof(줓죵); }
        internal static string 줓주() { return nameof(줓주); }
        internal static string 줓준() { return nameof(줓준); }
        internal static string 줓줟() { return nameof(줓줟); }
    }
}
