/*
 * A popup with a description, OK and Cancel buttons and a toggle. Create finds the controls under
 * AllBack and wires their listeners, and GetData must follow it to set the text and callbacks. OK
 * closes the popup and then runs the OK callback, Cancel only closes it, and the toggle passes its
 * new state to the tips callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class WatchVideoHintPopup : UIControllerBase
{
    Transform allTr;
    Text desText;
    Button okBn;
    Button cancelBn;
    Toggle hintTog;

    Action okFunc;
    Action<bool> tipsFunc;

    public WatchVideoHintPopup() : base() { }

    public override void Create()
    {
        base.Create();

        allTr = transform.Find("AllBack");
        desText = allTr.Find("DesText").GetComponent<Text>();
        okBn = allTr.Find("OKBn").GetComponent<Button>();
        cancelBn = allTr.Find("CancelBn").GetComponent<Button>();
        hintTog = allTr.Find("Toggle").GetComponent<Toggle>();

        RegisterBnClickEvent();
    }

    private void RegisterBnClickEvent()
    {
        okBn.onClick.AddListener(OkFunc);
        cancelBn.onClick.AddListener(CancelFunc);
        hintTog.onValueChanged.AddListener(HintFunc);
    }

    /// <summary>
    /// Each call replaces the earlier text and both callbacks.
    /// </summary>
    public void GetData(string str, Action action1, Action<bool> action2)
    {
        desText.text = str;
        okFunc = action1;
        tipsFunc = action2;
    }

    private void OkFunc()
    {
        // The popup is closed before the callback runs; with no callback set, OK only closes it.
        UIManager.CloseUI(panelInfo);
        if (null != okFunc)
        {
            okFunc();
        }
    }

    private void CancelFunc()
    {
        UIManager.CloseUI(panelInfo);
    }

    private void HintFunc(bool isOn)
    {
        // Receives the toggle's new on/off state.
        tipsFunc(isOn);
    }

}
