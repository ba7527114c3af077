using System.Collections.ObjectModel;

namespace Genghis.Windows.Forms
{
    /// <summary>
    /// Represents a collection of <see cref="FileItem"/> objects, such as the files selected in a
    /// <see cref="FileList"/>.
    /// </summary>
    public class FileItems : Collection<FileItem>
    {
    }
}
