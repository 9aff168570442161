// Plain stand-in for the CountryFlag control (a server's country flag), which is not served: an empty
// control that ServerMonitor can place.
using System.Windows.Controls;

namespace CountryFlag
{
    public class CountryFlag : Control
    {
    }
}
