// Stand-in for WPF's PresentationCore under Mono (see PresentationCore.csproj): only the
// System.Windows.Visibility enum, with WPF's values.
namespace System.Windows
{
    public enum Visibility : byte
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2
    }
}
