// Stand-in for WPF's PresentationFramework under Mono (see PresentationFramework.csproj): only the
// UserControl class, empty.
namespace System.Windows.Controls
{
    public class UserControl
    {
    }
}
