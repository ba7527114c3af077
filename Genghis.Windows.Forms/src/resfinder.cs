/// <summary>
/// Locates the embedded toolbox icons for the ToolboxBitmap attributes. It lies outside any
/// namespace, so the names those attributes give are the icons' manifest resource names.
/// </summary>
internal class resfinder
{
}
