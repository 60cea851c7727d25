/*
 * Declares three profile edit modes: New, DBEdit and XMLEdit.
 */
namespace BxTestCond
{
    public enum ProfileEditMode
    {
        New,
        DBEdit,
        XMLEdit
    }
}
