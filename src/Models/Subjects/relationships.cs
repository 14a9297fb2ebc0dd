/*
 * The kinds of link an x_relation stores in its type attribute.
 */
namespace Models.Subjects
{
    public enum relationships
    {
        follows,
        needs
    }
}
