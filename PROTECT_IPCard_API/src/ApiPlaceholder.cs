/*
 * Declares an empty public class with no members or behavior.
 */
namespace PROTECT_IPCard_API
{
    public class ApiPlaceholder
    {
    }
}
