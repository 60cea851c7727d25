/*
 * Selects whether a database is created, read or recovered.
 */
namespace ResultModel
{
    public enum DBOpenMode
    {
        Create,
        Read,
        Recover,
    }
}
