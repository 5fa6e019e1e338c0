namespace JalsaTia.Scripts
{
    /// <summary>
    /// People types as RechargeRecordView names them when it picks a training-record panel; the
    /// values are those of CasesRecordView's same choice: 1 and 2 the trainees (RS records), 3, 4
    /// and 5 the TG records.
    /// </summary>
    public enum PeopleType
    {
        Doc = 1,
        Stu = 2,
        EXPERT = 3,
        Teacher = 4,
        GENERAL_PRACTITIONER = 5,
    }
}
