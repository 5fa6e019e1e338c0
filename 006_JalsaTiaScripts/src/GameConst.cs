namespace JalsaTia.Scripts
{
	public class GameConst
    {
        /// <summary>
        /// Display names indexed in the same order as the first six GameEnum.AccountType values,
        /// and the same order as UserManager.GetPermission.
        /// </summary>
        public static readonly string[] ACCOUNT_TYPE_NAME = new string[]
        {
            "检查系统", "弱视", "双眼视","灵睱家庭版", "灵睱专业版", "体感"
        };

        /// <summary>
        /// Holds the same names in the same order, so indexes line up with ACCOUNT_TYPE_NAME.
        /// </summary>
        public static readonly string[] ACCOUNT_TYPE_NAME_NEW = new string[]
        {
            "检查系统", "弱视", "双眼视","灵睱家庭版", "灵睱专业版", "体感"
        };

        /// <summary>
        /// Account type ids, as indexes of ACCOUNT_TYPE_NAME_NEW. Doctor is the check-system
        /// operator (type 0, whose check count the server limits); TrainStudnet is the member of a
        /// home-edition group.
        /// </summary>
        public enum ACCOUNT_TYPE_ID_NEW
        {
            Doctor = 0,
            Student = 1,
            Subsch = 2,
            TrainStudnet = 3,
            Instance = 4,
        }
	}

}
