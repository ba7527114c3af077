using System.Windows.Forms.Design;

namespace Genghis.Windows.Forms
{
    /// <summary>
    /// Designer of the <see cref="FileList"/> control.
    /// </summary>
    public class FileListDesigner : ControlDesigner
    {
    }
}
