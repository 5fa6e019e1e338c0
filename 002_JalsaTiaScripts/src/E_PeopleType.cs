namespace JalsaTia.Scripts
{
    /// <summary>
    /// The people types of a training plan, as their peopletype values: the amblyopia and the
    /// binocular-vision patients have clinic plans (RsTrainInfo), the home edition home plans.
    /// </summary>
    public enum E_PeopleType
    {
        Learn = 1,   //弱视
        Patient = 2, //双眼视
        Family = 3,  //灵睱家庭版
    }
}
