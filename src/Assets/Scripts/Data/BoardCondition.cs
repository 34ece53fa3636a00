/*
 * Holds a move count and three integer arrays, saved and loaded by DataBuilder.
 */
namespace Data
{
    public class BoardCondition
    {
        public int[] color;
        public int[] startColor;
        public int[] starScore;
        public int moveCount;
    }
}
