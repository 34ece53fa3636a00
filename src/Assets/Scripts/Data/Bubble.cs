/*
 * Four integers that the tests expect under field numbers 1 to 4, in order.
 */
namespace Data
{
    public class Bubble
    {
        public int x;
        public int y;
        public int c;
        public int t;
    }
}
