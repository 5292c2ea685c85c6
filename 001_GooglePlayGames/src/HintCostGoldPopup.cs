/*
 * A confirmation popup for spending gold. Create finds the controls under the "Image" child, shows
 * the configured HintAnswer cost and binds the events. GetData then supplies the message, the
 * confirm callback and the toggle callback. Cancel only closes the panel, while confirm closes it
 * and then runs the callback if one is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 提示消耗金币弹窗
/// </summary>
public class HintCostGoldPopup : UIControllerBase
{
	private Transform UIContainer;
	private Button btnSure;
	private Button btnRefuse;
	private Toggle toggle;
	private Text textCondition;
	private Text costGold;

	private Action sureAction;
	private Action<bool> toggleAction;
	public override void Create()
	{
		base.Create();
		UIContainer = transform.Find("Image");
		btnSure = UIContainer.Find("ButtonOK").GetComponent<Button>();
		btnRefuse = UIContainer.Find("ButtonCancel").GetComponent<Button>();
		textCondition = UIContainer.Find("Text").GetComponent<Text>();
		costGold = UIContainer.Find("Image (2)/TextCoin").GetComponent<Text>();
		toggle = UIContainer.Find("Toggle").GetComponent<Toggle>();
		// The cost is read once, at creation, so a popup that already exists does not show later
		// config changes.
		costGold.text = ConfigManager.GetConstConfig().HintAnswer.ToString();
		BindEvent();
	}

	void BindEvent()
	{
		btnRefuse.onClick.AddListener(() => { UIManager.CloseUI(UIInfo.HintCostGoldPopup); });
		btnSure.onClick.AddListener(() =>
		{
			UIManager.CloseUI(UIInfo.HintCostGoldPopup);
			if (sureAction != null)
			{
				sureAction.Invoke();
			}
		});
		// The callback is called without a null check, so GetData must have supplied one before
		// the toggle value can change.
		toggle.onValueChanged.AddListener(v => { toggleAction(v); });
	}
	/// <summary>
	/// 获取数据
	/// </summary>
	/// <param name="text"></param>
	/// <param name="sureAction"></param>
	public void GetData(string text, Action sureAction, Action<bool> toggleAction)
	{
		textCondition.text = text;
		this.sureAction = sureAction;
		this.toggleAction = toggleAction;
	}
}
