/*
 * A two-button confirmation popup. Create looks up the buttons, their labels and images, and the
 * message text under this panel, then wires both clicks. GetInfo is called before the popup is
 * used: it sets the button colors and localized labels for the popup type, stores the two
 * callbacks and sets the message. Either click closes the panel through UIManager and then runs
 * its own callback, if one was given.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 二选弹窗
/// </summary>
public class ChoosePopup : UIControllerBase
{
	private Button btnSure;
	private Button btnRefuse;
	private Text textBtnSure;
	private Text textBtnRefuse;
	private Image imageBtnSure;
	private Image imageBtnRefuse;
	private Text textCondition;
	private Action sureAction;
	private Action refuseAction;
	/// <summary>
	/// Channel values are written on a 0–255 scale and divided by 255 into Unity's 0–1 range, so
	/// 153 becomes 0.6. The Normal and Share pairs hold the same values.
	/// </summary>
	private Color BtnSureNormalColor = new Color(255, 153, 0, 255) / 255;
	private Color BtnRefuseNormalColor = new Color(102, 102, 102, 255) / 255;
	private Color BtnSureShareColor = new Color(255, 153, 0, 255) / 255;
	private Color BtnRefuseShareColor = new Color(102, 102, 102, 255) / 255;
	public override void Create()
	{
		base.Create();
		btnSure = transform.Find("BG/ButtonOK").GetComponent<Button>();
		textBtnSure = btnSure.transform.Find("Text").GetComponent<Text>();
		btnRefuse = transform.Find("BG/ButtonCancel").GetComponent<Button>();
		textBtnRefuse = btnRefuse.transform.Find("Text").GetComponent<Text>();
		imageBtnSure = btnSure.GetComponent<Image>();
		imageBtnRefuse = btnRefuse.GetComponent<Image>();
		textCondition = transform.Find("Message/Text").GetComponent<Text>();
		btnSure.onClick.AddListener(OnClickSurePopup);
		btnRefuse.onClick.AddListener(OnClickRefusePopup);

	}

	public override void Show()
	{
		base.Show();
	}

	/// <summary>
	/// 获取数据
	/// </summary>
	public void GetInfo(string str, Action action, Action refuseAction, ChoosePopupType choosePopupType = ChoosePopupType.Normal)
	{
		// Create must have run first, because this writes to the fields found there. A type
		// outside the four cases falls to default and keeps the colors and labels left by the
		// previous call.
		switch (choosePopupType)
		{
			case ChoosePopupType.Normal:
				imageBtnSure.color = BtnSureShareColor;
				imageBtnRefuse.color = BtnRefuseShareColor;
				textBtnSure.text = StringManager.GetString("500085");
				textBtnRefuse.text = StringManager.GetString("500050");
				break;
			case ChoosePopupType.Share:
				imageBtnSure.color = BtnSureShareColor;
				imageBtnRefuse.color = BtnRefuseShareColor;
				textBtnSure.text = StringManager.GetString("500299");
				textBtnRefuse.text = StringManager.GetString("500050");
				break;
			case ChoosePopupType.Rate:
				imageBtnSure.color = BtnSureShareColor;
				imageBtnRefuse.color = BtnRefuseShareColor;
				textBtnSure.text = StringManager.GetString("500211");
				textBtnRefuse.text = StringManager.GetString("500050");
				break;
			case ChoosePopupType.Buy:
				imageBtnSure.color = BtnSureNormalColor;
				imageBtnRefuse.color = BtnRefuseNormalColor;
				textBtnSure.text = StringManager.GetString("500241");
				textBtnRefuse.text = StringManager.GetString("500242");
				break;
			default:
				break;
		}
		// The callbacks are kept until the next GetInfo call. Either may be null, and the click
		// handlers check for that before calling.
		sureAction = action;
		this.refuseAction = refuseAction;
		textCondition.text = str;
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
	/// <summary>
	/// 点击取消确认
	/// </summary>
	private void OnClickRefusePopup()
	{
		UIManager.CloseUI(panelInfo);
		if (refuseAction != null)
		{
			refuseAction();
		}
	}
}
