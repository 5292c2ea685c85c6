/*
 * A single-button message popup. Create wires the OK button, and GetInfo sets the message and an
 * optional callback. Clicking OK closes the panel and then runs the callback if one was set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 错误弹窗
/// </summary>
public class ErrorPopup : UIControllerBase
{
	private Button ButtonOK;
	private Text TextCondition;
	private Action sureAction;
	public override void Create()
	{
		base.Create();
		ButtonOK = transform.Find("BG/ButtonOK").GetComponent<Button>();
		TextCondition = transform.Find("Message/Text").GetComponent<Text>();
		ButtonOK.onClick.AddListener(OnClickSurePopup);
	}

	/// <summary>
	/// 获取数据
	/// </summary>
	public void GetInfo(string str, Action action)
	{
		TextCondition.text = str;
		this.sureAction = action;
	}
	/// <summary>
	/// 点击确认
	/// </summary>
	private void OnClickSurePopup()
	{
		UIManager.CloseUI(panelInfo);
		if (sureAction != null)
		{
			sureAction();
		}
	}
}
