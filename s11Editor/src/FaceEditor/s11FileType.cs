/*
 * Values count up from 0, so an unset S11FileType is RESOURCE, not NONE.
 */
namespace s11Editor.FaceEditor
{
    public enum S11FileType
    {
        RESOURCE, FACE, CHGF, CHAR, SCENARIO, SAVE, NONE
    }


}
