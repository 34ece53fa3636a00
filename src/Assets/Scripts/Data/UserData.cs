/*
 * Holds only a key, which the tests expect under field number 100.
 */
namespace Data
{
    public class UserData
    {
        public string key;
    }
}
