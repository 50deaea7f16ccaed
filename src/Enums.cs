/*
 * Named codes that board choice and move input cast to and from integers.
 */
namespace PegGame
{
    public enum Layouts
    {
        Cross,
        Circle,
        Triangle,
        Simplet
    }

    /// <summary>
    /// Declaration order fixes codes 0 to 3, the range direction input accepts.
    /// </summary>
    public enum Direction
    {
        Up,
        Right,
        Down,
        Left
    }
}
