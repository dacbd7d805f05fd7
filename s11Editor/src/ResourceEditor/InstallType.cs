/*
 * Three install values; NONE is 0 and so is the default.
 */
namespace s11Editor.ResourceEditor
{
    public enum InstallType
    {
        NONE, CANT, STONE
    }
}
