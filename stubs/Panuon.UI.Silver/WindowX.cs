// Stand-in for the Panuon.UI.Silver package, which can't be had here: the window every MinecraftTools window derives from.
using System.Windows;

namespace Panuon.UI.Silver
{
    public class WindowX : Window
    {
    }
}
