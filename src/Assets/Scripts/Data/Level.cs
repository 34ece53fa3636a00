/*
 * One level's data; the tests expect num, isSpinner, bubbles and boardCondition as fields 1, 2, 4
 * and 7, and key as field 100.
 */
namespace Data
{
    public class Level
    {
        public int num;
        public bool isSpinner;
        public int rubberDuckCount;
        public Bubble[] bubbles;
        public Bubble[] covers;
        public Bubble[] creators;
        public BoardCondition boardCondition;
        public string key;
    }
}
