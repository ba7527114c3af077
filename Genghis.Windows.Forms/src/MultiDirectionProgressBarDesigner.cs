using System.Windows.Forms.Design;

namespace Genghis.Windows.Forms
{
    /// <summary>
    /// Designer of the <see cref="MultiDirectionProgressBar"/> control.
    /// </summary>
    public class MultiDirectionProgressBarDesigner : ControlDesigner
    {
    }
}
