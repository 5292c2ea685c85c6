/*
 * Every frame on Android, the back key (Escape) opens a ConditionIndirect popup with a localized
 * message, and confirming it quits the application.
 */
using UnityEngine;

/// <summary>
/// 退出游戏
/// </summary>
public class ExitGame : MonoBehaviour
{
	private static System.Action sureAction = () =>
	{
		Application.Quit();
	};
	void Awake()
    {
        
    }

	void Update()
	{
		ClickEsc();
	}
	/// <summary>
	/// 监听ESC
	/// </summary>
	void ClickEsc()
	{
		//监听Android手机的返回键
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			UIManager.ShowPopup(PopupType.ConditionIndirect, StringManager.GetString("500044"), sureAction);
		}
	}
}
