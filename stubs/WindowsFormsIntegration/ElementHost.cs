// Stand-in for WPF's WindowsFormsIntegration under Mono (see WindowsFormsIntegration.csproj):
// only the ElementHost class, as a plain WinForms control.
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
    }
}
