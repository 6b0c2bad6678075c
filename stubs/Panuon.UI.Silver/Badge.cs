// Stand-in for the Panuon.UI.Silver package, which can't be had here: a small red mark.
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Panuon.UI.Silver
{
    public class Badge : ContentControl
    {
        public Badge()
        {
            this.Content = new Ellipse { Width = 10, Height = 10, Fill = Brushes.Red };
        }
    }
}
