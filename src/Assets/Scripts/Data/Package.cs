/*
 * A named group of levels; the tests expect levels under field number 50.
 */
namespace Data
{
    public class Package
    {
        public string name;
        public int levelCount;
        public Level[] levels;
        public string key;
    }
}
