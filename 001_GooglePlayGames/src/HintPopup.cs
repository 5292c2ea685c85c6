/*
 * Shows floating text tips. Awake loads the GoldTips prefab, and each Hint call makes its own copy
 * under this transform and sets its text. The copy's CanvasGroup is set to alpha 1, fades to 0
 * over Duration (0.5 s), and the copy is then destroyed.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 提示
/// </summary>
public class HintPopup : MonoBehaviour
{
	private GameObject goldTipsPrefab;
	private Tween tween;
	private float Delay = 0;
	private float Duration = 0.5f;
	void Awake()
	{
		goldTipsPrefab = Resources.Load("GoldTips") as GameObject;
	}
	/// <summary>
	/// 获取提示文字
	/// </summary>
	/// <param name="text"></param>
	public void Hint(string text)
	{
		GameObject go;
		go = Instantiate(goldTipsPrefab);
		// Passing false keeps the prefab's local layout instead of keeping its world position.
		go.transform.SetParent(transform, false);
		go.transform.Find("Text").GetComponent<Text>().text = text;
		go.GetComponent<CanvasGroup>().DORestart(false);
		go.GetComponent<CanvasGroup>().alpha = 1;
		go.GetComponent<CanvasGroup>().DOFade(0, Duration).SetEase(Ease.InExpo).OnComplete(() =>
		{
			Destroy(go);
		}
		);
	}
}
