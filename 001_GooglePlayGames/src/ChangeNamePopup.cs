/*
 * Popup for changing the player's name: Create finds the input field and the confirm button and
 * wires the click handler, Show prefills the field with the player's id, and confirming passes the
 * typed text to PlayerManager.SetName.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeNamePopup : UIControllerBase
{
    private InputField inputField;
    private Button confirmButton;
    public override void Create()
    {
        base.Create();
        inputField = transform.Find("Input").GetComponent<InputField>();
        confirmButton = transform.Find("confirm").GetComponent<Button>().SetDefaultClickSound();
        onCreate();
    }

    public override void Show()
    {
        base.Show();
        inputField.text = PlayerManager.PlayerId.ToString();
    }

    public override void Hide()
    {
        base.Hide();
    }

    private void onCreate()
    {
        confirmButton.onClick.AddListener(OnConfirmClick);
    }

    private void OnConfirmClick()
    {
        // The text is passed as typed, with no trimming or empty check here.
        PlayerManager.SetName(inputField.text);
    }
}
