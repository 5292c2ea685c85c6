/*
 * Plays a video ad for a game inside a UI panel. SetAd stores the game's data and a video player,
 * then PlayAd fills the labels, starts the close-button countdown and renders the video into a
 * texture sized to the ad image. UpdateChild refreshes the remaining-time label every update from
 * the shared endTime and duration fields. Create must run before SetAd, because the child lookups
 * it does are used by every later method; Hide releases the texture, listeners and player.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AdPanel : UIControllerBase
{
    private RawImage backgroundRawImage;
    private Text textDescription;
    private Text textBrief;
    private RawImage adRawImage;
    private Text textTime;
    private Button buttonClose;
    private Text textButtonClose;
    private Button buttonDetail;

    private GameIntro gameIntro;
    private float endTime; // 播放结束的时间戳
    private float duration; // 这么多秒之后结束
    private UnityEngine.Video.VideoPlayer videoPlayer;

    public override void Create()
    {
        base.Create();
        adRawImage = transform.Find("AdImage").GetComponent<RawImage>();
        backgroundRawImage = transform.Find("Background").GetComponent<RawImage>();
        textDescription = transform.Find("TextDesc").GetComponent<Text>();
        textBrief = transform.Find("BriefText").GetComponent<Text>();
        textTime = adRawImage.transform.Find("TextTime").GetComponent<Text>();
        buttonClose = transform.Find("Button Close").GetComponent<Button>();
        textButtonClose = buttonClose.transform.Find("Text").GetComponent<Text>();
        buttonDetail = transform.Find("Button Detail").GetComponent<Button>();
    }

    public override void Show()
    {
        base.Show();
    }

    private IEnumerator CountDownClose()
    {
        // The original label is kept so it can be restored after the numbers 5 down to 1 have been
        // shown, one per second.
        var lastButtonCloseText = textButtonClose.text;
        var countDown = 5;
        while (countDown > 0)
        {
            textButtonClose.text = countDown.ToString();
            yield return new WaitForSeconds(1F);
            countDown--;
        }

        textButtonClose.text = lastButtonCloseText;
        // The close handler is added only after the countdown finishes, so this class gives the
        // close button no action during the first five seconds.
        buttonClose.onClick.AddListener(() =>
        {
            UIManager.CloseUI(UIInfo.AdPanel, null);
            AdManager.CloseAd();
        });
    }


    public override void UpdateChild()
    {
        base.UpdateChild();
        textTime.text = GetRemainTimeText();
    }

    private string GetRemainTimeText()
    {
        // endTime stays 0 until PlayAd sets it, so until then the full duration is shown instead
        // of a remaining time.
        float time = duration;
        if (endTime != 0f)
        {
            time = endTime - Time.time; // 剩余时间
        }

        // With time 125.7, min is 2 and seconds are (int)5.7 = 5, giving "02:05"; a negative
        // remaining time clamps to "00:00".
        int min = Mathf.Clamp((int)(time / 60), 0, 60);
        string minStr = min.ToString();
        string secStr = Mathf.Clamp((int)(time - 60 * min), 0, 60).ToString();

        if (minStr.Length < 2)
        {
            minStr = "0" + minStr;
        }

        if (secStr.Length < 2)
        {
            secStr = "0" + secStr;
        }

        return minStr + ":" + secStr;
    }

    public void SetAd(GameIntro intro, UnityEngine.Video.VideoPlayer player)
    {
        gameIntro = intro;
        videoPlayer = player;
        StartCoroutine(PlayAd());
    }

    private IEnumerator PlayAd()
    {
        // The UI is filled one frame later, not inside SetAd itself.
        yield return 0;
        backgroundRawImage.texture = gameIntro.icon;
        textDescription.text = gameIntro.name;
        textBrief.text = gameIntro.brief;
        textTime.text = GetRemainTimeText();
        StartCoroutine(CountDownClose());

        // The texture has the ad image's rect size in whole pixels and no depth buffer.
        RenderTexture renderTexture =
            new RenderTexture((int)adRawImage.rectTransform.rect.width, (int)adRawImage.rectTransform.rect.height, 0);
        adRawImage.texture = renderTexture;
        videoPlayer.targetTexture = renderTexture;
        videoPlayer.Play(); // 开始播放视频
        // With 900 frames at 30 fps, duration is 30 seconds.
        duration = (float)videoPlayer.frameCount / videoPlayer.frameRate; // 视频时长
        endTime = Time.time + duration;

        buttonDetail.onClick.AddListener(() =>
        {
            Market.GotoDownload(gameIntro.id);
        });
    }

    public override void Hide()
    {
        base.Hide();
        // This destroys the render texture made in PlayAd before the reference is cleared.
        Destroy(adRawImage.texture);
        buttonClose.onClick.RemoveAllListeners();
        buttonDetail.onClick.RemoveAllListeners();
        adRawImage.texture = null;

        if (videoPlayer)
        {
            videoPlayer.Stop();
        }

        videoPlayer = null;
    }
}
