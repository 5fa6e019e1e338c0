/*
 * Parameter objects that tell the menu which tab to open and what data that tab receives; the
 * subclasses differ by type and by the extra data they carry.
 */
namespace JalsaTia.Scripts
{
	public class MenuBaseModel
	{
		/// <summary>
		/// Defaults to USER_CONTROL, so subclasses whose constructors do not call Init, such as the
		/// personal center model, keep that value unless Init is called.
		/// </summary>
		public MenuEnum.MENU_CONTENT MenuContent { get; private set; } = MenuEnum.MENU_CONTENT.USER_CONTROL;

		/// <summary>
		/// Returns the same instance so that creation and Init can be chained.
		/// </summary>
		public MenuBaseModel Init(MenuEnum.MENU_CONTENT content)
		{
			MenuContent = content;
			return this;
		}
	}

	public class MenuCurPosition
	{
		public string Position { get; private set; }

		public MenuCurPosition(string position)
		{
			Position = position;
		}
	}

	public class MenuUserControlModel : MenuBaseModel
	{
		public MenuUserControlModel()
		{
		}
	}
	
	public class MenuCheckControlModel : MenuBaseModel
	{
		// 判断页面是否进行检测
		public bool IsStartCheck { get; private set; }
		/// <summary>
		/// 选中用户
		/// </summary>
		public IxriTro.Account.UserItemSuc UserItem { get; private set; }
		/// <summary>
		/// 新方式 通过User.proto的UserItemSuc
		/// </summary>
		public MenuCheckControlModel(bool isStartCheck, IxriTro.Account.UserItemSuc item)
		{
			Init(MenuEnum.MENU_CONTENT.USER_CONTROL);
			IsStartCheck = isStartCheck;
			UserItem = item;
		}
	}
	
	public class MenuPersonalCenterModel : MenuBaseModel
	{
		public MenuPersonalCenterModel()
		{
		}
	}
	
	/// <summary>
	/// 回访页面
	/// </summary>
	public class MenuReturnVisitModel : MenuBaseModel
	{
		public MenuReturnVisitModel()
		{
		}
	}
}
