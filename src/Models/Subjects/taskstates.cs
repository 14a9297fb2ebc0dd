/*
 * The states a group stores in its State attribute; new groups start open.
 */
namespace Models.Subjects
{
    public enum taskstates
    {
        open,
        active,
        closed
    }
}
