/*
 * Connects the menu panel to named panel events. Init registers five handlers and Remove
 * unregisters the same five, so the two calls must be paired. An open event stores the incoming
 * model and shows the view; later events switch tabs or update the position text only while a view
 * exists.
 */
namespace JalsaTia.Scripts
{
	public class MenuLogic : BasePanelLogic
	{
		private MenuView mMenuView;
		private MenuBaseModel mMenuBaseModel;
		
		public static E_LogicSceneType LogicType { get { return E_LogicSceneType.SCENE_LOGIIN; } }

		public MenuLogic()
			: base(E_LogicName.MenuLogic)
		{
			
		}

		public override void Active()
		{
			base.Active();
			// The stored model is passed to the view, which reads it as its parameters when shown.
			mView = UIPanelManager.ShowPanel(this, "PANEL_MENU_VIEW", mMenuBaseModel);
			mMenuView = mView as MenuView;
		}

		public override void Init()
		{
			base.Init();
			PanelEventsCenter.sNotifier.Regist("PANEL_MENU_VIEW_OPEN", OnOpen);
			PanelEventsCenter.sNotifier.Regist("PANEL_MENU_VIEW_CLOSE", OnClose);
			PanelEventsCenter.sNotifier.Regist("PANEL_MENU_SELECT_TAB", OnSelectTab);
			PanelEventsCenter.sNotifier.Regist("PANEL_MENU_SELECT_USER_CONTROL", OnSelectUserControl);
			PanelEventsCenter.sNotifier.Regist("PANEL_MENU_CUR_POSITION", OnChangeCurPosition);
		}

		public override void Remove()
		{
			base.Remove();
			PanelEventsCenter.sNotifier.Remove("PANEL_MENU_VIEW_OPEN", OnOpen);
			PanelEventsCenter.sNotifier.Remove("PANEL_MENU_VIEW_CLOSE", OnClose);
			PanelEventsCenter.sNotifier.Remove("PANEL_MENU_SELECT_TAB", OnSelectTab);
			PanelEventsCenter.sNotifier.Remove("PANEL_MENU_SELECT_USER_CONTROL", OnSelectUserControl);
			PanelEventsCenter.sNotifier.Remove("PANEL_MENU_CUR_POSITION", OnChangeCurPosition);
		}

		public override void InitEvent()
		{
			base.InitEvent();
		}

		public override void RemoveEvent()
		{
			base.RemoveEvent();
		}

		private void OnOpen(ref EventArguments e)
		{
			// The model must be set before Active, since Active hands it to the panel.
			mMenuBaseModel = e.param as MenuBaseModel;
			Active();
		}

		private void OnClose(ref EventArguments e)
		{
			UIPanelManager.DestroyPanel(mView);
		}

		private void OnSelectTab(ref EventArguments e)
		{
			MenuBaseModel mode = e.param as MenuBaseModel;
			// Tab events that arrive before the view has been shown are dropped.
			if (mMenuView != null)
				mMenuView.SelectTab(mode);
		}

		private void OnSelectUserControl(ref EventArguments e)
		{
			// A fresh model is built here, so this event's parameter is ignored.
			MenuBaseModel mode = new MenuUserControlModel();
			mode.Init(MenuEnum.MENU_CONTENT.USER_CONTROL);
			if (mMenuView != null)
				mMenuView.SelectTab(mode);
		}

		private void OnChangeCurPosition(ref EventArguments e)
		{
			// The event parameter is expected to be a MenuCurPosition, and its text is shown as
			// the current position.
			MenuCurPosition mode = e.param as MenuCurPosition;
			if (mMenuView != null)
				mMenuView.ChangeCurPosition(mode.Position);
		}
	}
}
