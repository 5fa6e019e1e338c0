namespace JalsaTia.Scripts
{
    /// <summary>
    /// People types as the record panels name them, by peopletype value: the amblyopia and
    /// binocular-vision patients (who have recharge records) and the home edition.
    /// </summary>
    public enum E_USER_PEOPLE_TYPE
    {
        STUDENT = 1,
        PARENT = 2,
        ADMIN = 3,
    }
}
