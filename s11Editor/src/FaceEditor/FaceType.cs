/*
 * Face type codes; s11SerializedFace stores them and serializes them as int.
 */
namespace s11Editor.FaceEditor
{
    public enum FaceType
    {
        None = 0,
        Left = 2,
        Right = 3,
        CLeft = 6,
        CRight = 7,
        CCLeft = 14,
        CCRight = 15,

    }
}
