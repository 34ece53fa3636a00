/*
 * Top-level object for loading; loading into an existing Root appends to its packages.
 */
namespace Data
{
    public class Root
    {
        public UserData userdata;
        public Package[] packages;
    }
}
