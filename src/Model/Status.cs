/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace MySql2DoNet.Model
{
    public class Status
    {
        public Status() { }
    }
}
