namespace JalsaTia.Scripts
{
	public class GameEnum
	{
		/// <summary>
		/// The order of the first six values matches GameConst.ACCOUNT_TYPE_NAME. VR_Helmet and
		/// AllType have no display name there.
		/// </summary>
		public enum AccountType
		{
			CheckSys,			//检查系统
			AmblyopiaSys,		//弱视
			BinocularVisionSys,	//双眼视
			MyopiaFamilySys,	//家庭灵睿
			MyopiaProfessionalSys,//专业灵睿
			Somatosensory,		//体感
			VR_Helmet,			//VR设备控制
			AllType				//全部账户
		}

	}
}
