namespace Genghis.Windows.Forms
{
    /// <summary>
    /// Specifies the border that an <see cref="AniForm"/> draws around its client area.
    /// </summary>
    public enum BorderStyle
    {
        /// <summary>
        /// No border.
        /// </summary>
        None = 0,
        /// <summary>
        /// A raised 3-D border, as a menu's.
        /// </summary>
        Menu
    }
}
