/*
 * Builds a scrolling level-select list in rows of ten from MissionManager.MissionKey, unlocking
 * slots up to one past the highest finished level index. Create resolves child objects and prefabs
 * once. Each Show rebuilds the rows through InitLevelUIElements and then starts a coroutine that
 * sets the scroll position. InitLevelUIElements sends each row either to PopulateLevelGroup, which
 * fills a ten-slot group, or to ShowLockedLevelGroup, which shows only a numbered header. Both
 * reuse pooled objects from levelGroups and levelBtns across Shows, and levelGroupIndex and
 * levelBtnIndex count how many of each were used in the current pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelectLevelPanel : UIControllerBase
{
	#region Private Fields

	private Button btn_back;

	private Transform levelBtnContainer;

	private Transform rect_maskTrans;

	private GameObject levelGroupPrefab;

	private GameObject levelBtnPrefab;

	// Level Btn && Level Group;
	private List<GameObject> levelGroups = new List<GameObject>();

	/// <summary>
	/// Pool of locked-row header objects, looked up by group number minus one in
	/// ShowLockedLevelGroup.
	/// </summary>
	private List<GameObject> levelBtns = new List<GameObject>();

	/// <summary>
	/// Number of populated rows placed in the current pass; it sets each row's sibling position and
	/// the height used by ShowAsynchronously.
	/// </summary>
	private int levelGroupIndex = 0;

	private int levelBtnIndex = 0;

	// 滚动视图的Scroll
	private Scrollbar scrollBar;
	private ScrollRect rect;


	/// <summary>
	/// Level that was current when the panel was last shown; a slot naming it is highlighted blue,
	/// and while it is set the next playable slot stays white.
	/// </summary>
	private string memoryLevel;

	#endregion

	public override void Create()
	{
		base.Create();

		#region FindChild

		btn_back = transform.Find("Title/BackBtn").GetComponent<Button>();

		//Show& Hide 所用
		rect_maskTrans = transform.Find("Bg/Mask");

		rect = rect_maskTrans.GetComponent<ScrollRect>();

		// Create Level UI Element
		levelBtnContainer = rect_maskTrans.Find("Lay_HorGroup2");

		levelGroupPrefab = Resources.Load<GameObject>("UIObject/levelGroup");

		levelBtnPrefab = Resources.Load<GameObject>("UIObject/btn");

		// The child name in this path ends with a space, so the scrollbar object must be named
		// exactly that way.
		scrollBar = rect_maskTrans.Find("Vertical Scrollbar ").GetComponent<Scrollbar>();

		#endregion

		// The helper returns a Button, which replaces the reference so the listener below is added
		// to the returned one.
		btn_back = GUIExt.SetDefaultClickSound(btn_back);

		if (UIManager.IsBangScreen)
		{
			Utility.SetAutoAreaSize(btn_back.transform.parent, -240f);
		}

		btn_back.onClick.AddListener(OnClickBack);
	}


	public override void Show()
	{
		base.Show();

		// Init Level UI Element
		InitLevelUIElements();

		// Show Asynchronously
		StartCoroutine (ShowAsynchronously ());
	}

	public override void Hide()
	{
		base.Hide();
	}
	

	// 初始化Btn 和 BtnGroup
	private void InitLevelUIElements()
	{
		// Counters restart at zero on every Show, so pooled objects from an earlier Show are
		// reused from the first one.
		levelGroupIndex = 0;
		levelBtnIndex = 0;
		memoryLevel = LevelManager.CurrentLevel;
		int highestFinished = LevelManager.GetFinishHighestLevel();

		// Position i in this list is compared directly with highestFinished below, so that value
		// works as an index into this list.
		List<string> levelList = MissionManager.MissionKey;

		// 不足一行（10个）的关卡个数
		int btnCount = levelList.Count % 10;
		List<string> temp = new List<string>();

		// 显示所有玩过的按钮
		for (int i = 0; i < levelList.Count - btnCount; i++)
		{
			temp.Add(levelList[i]);
			if ((i + 1) % 10 != 0)
			{
				continue;
			}
			// Rows ending more than ten levels past highestFinished get only a locked header. With
			// highestFinished 23, the row ending at i 39 (16 ahead) is locked.
			if (i > highestFinished)
			{
				if (i - highestFinished > 10)
				{
					ShowLockedLevelGroup((i + 1) / 10);
				}
				else
				{
					// The row holds the next level. With highestFinished 23, the row ending at i 29 gets
					// 10 - 6 = 4, so levels 20 to 23 show their names and slot 4 is the playable
					// one.
					PopulateLevelGroup(temp, (i + 1) / 10, 10 - (i - highestFinished));
					temp.Clear();
				}
			}
			else
			{
				PopulateLevelGroup(temp, (i + 1) / 10, 10);
				temp.Clear();
			}
		}

		// 显示下一个未玩过的按钮
		if (btnCount > 0)
		{
			for (int i = (levelList.Count - btnCount); i < levelList.Count; i++)
			{
				temp.Add(levelList[i]);
			}
			// The short last row is locked unless highestFinished has reached the end of the last full
			// row (index Count - btnCount - 1).
			if (highestFinished < levelList.Count - btnCount - 1)
			{
				ShowLockedLevelGroup(levelList.Count / 10 + 1);
			}
			else
			{
				// This is the short last row. With 45 levels and highestFinished 41, it unlocks 5 - (44
				// - 41) = 2 slots.
				PopulateLevelGroup(temp, levelList.Count / 10 + 1, btnCount - (levelList.Count - 1 - highestFinished));
			}
		}

		// 隐藏多余的关卡组
		for (int i = levelGroupIndex; i < levelGroups.Count; i++)
		{
			// Pooled rows beyond those used in this pass stay alive but hidden, ready for a later
			// Show.
			levelGroups[i].gameObject.SetActive(false);
		}

		int unusedBtnCount = levelBtns.Count - levelBtnIndex;
		for (int i = 0; i < unusedBtnCount; i++)
		{
			levelBtns[i].gameObject.SetActive(false);
		}
	}

	private void OnClickBack()
	{
		UIManager.CloseUI(panelInfo);
	}

	// 生成关卡列表
	private void PopulateLevelGroup(List<string> levelsList, int groupIndex, int unlocked)
	{
		GameObject levelGroup;
		// Row n reuses pool entry n - 1 when it exists; otherwise a new group is created and
		// appended to the pool.
		if (levelGroups.Count > groupIndex - 1)
		{
			levelGroup = levelGroups[groupIndex - 1];
			levelGroup.gameObject.SetActive(true);
		}
		else
		{
			levelGroup = GameObject.Instantiate(levelGroupPrefab);
			levelGroups.Add(levelGroup);
		}
		levelGroup.transform.SetParent(levelBtnContainer, false);
		// Placing rows by levelGroupIndex keeps them in build order inside the container.
		levelGroup.transform.SetSiblingIndex(levelGroupIndex);
		levelGroupIndex++;

		// The click delegates below read from this list, so the copy keeps each row's names after
		// the caller clears temp.
		levelsList = new List<string>(levelsList);

		// 显示层级数量
		Text lb_levelNum = levelGroup.transform.Find("UnlockRow/lb_level").GetComponent<Text>();
		Transform levelBtnsReverse = levelGroup.transform.Find("btnPass");
		Transform levelBtns = levelGroup.transform.Find("btnUnPass");

		List<GameObject> buttons = new List<GameObject>();
		lb_levelNum.text = string.Format(StringManager.GetString("Tip_NearbyLevel"), groupIndex);
		// Slots run through the btnPass children first and then the btnUnPass children, so slot j
		// of the row is entry j of this combined list.
		for (int j = 0; j < levelBtnsReverse.childCount; j++)
		{
			buttons.Add(levelBtnsReverse.GetChild(j).gameObject);
		}
		for (int j = 0; j < levelBtns.childCount; j++)
		{
			buttons.Add(levelBtns.GetChild(j).gameObject);
		}

		for (int j = 0; j < levelsList.Count; j++)
		{
			int index = j;
			GameObject button = buttons[index];
			button.gameObject.SetActive(true);
			Button btn = button.GetComponent<Button>();
			btn.onClick.RemoveAllListeners();
			// index is a fresh copy on each iteration, so each delegate loads its own level.
			btn.onClick.AddListener(delegate
			{
				UIManager.CloseUI(UIInfo.SelectLevelPanel);
				LevelManager.LoadLevel(levelsList[index]);
				PlayerManager.StartGame();
			});
			Text lb_btnName = button.transform.Find("Text").GetComponent<Text>();
			Image lockIcon = button.transform.Find("img_levelLock").GetComponent<Image>();
			Image nextLockIcon = button.transform.Find("img_levelLockKGun").GetComponent<Image>();

			Image img_button = button.GetComponent<Image>();

			if (index < unlocked)
			{
				lb_btnName.text = levelsList[index].ToUpper();
				lockIcon.gameObject.SetActive(false);
				nextLockIcon.gameObject.SetActive(false);
				img_button.color = Utility.UIColor(Palette.LevelBg_Yellow);
			}
			else if (index == unlocked)
			{
				lb_btnName.text = "";
				lockIcon.gameObject.SetActive(false);
				nextLockIcon.gameObject.SetActive(true);
				if (string.IsNullOrEmpty(memoryLevel))
				{
					img_button.color = Utility.UIColor(Palette.LevelPlayBg_Blue);
				}
				else
				{
					img_button.color = Utility.UIColor(Palette.White);
				}
			}
			else
			{
				lockIcon.gameObject.SetActive(true);
				nextLockIcon.gameObject.SetActive(false);
				// Locked slots lose the listener added above, so clicking them does nothing.
				btn.onClick.RemoveAllListeners();
				lb_btnName.text = "";
				img_button.color = Utility.UIColor(Palette.White);
			}



			// This runs after the lock branches, so the remembered level turns blue whatever its
			// lock state.
			if (!string.IsNullOrEmpty(memoryLevel))
			{
				if (memoryLevel == levelsList[index])
				{
					img_button.color = Utility.UIColor(Palette.LevelPlayBg_Blue);
				}
			}
		}
	}

	// 显示未解锁的关卡组
	private void ShowLockedLevelGroup(int groupIndex)
	{
		// Counts the locked headers shown in this pass.
		levelBtnIndex++;

		GameObject levelGroup;
		if (levelBtns.Count > groupIndex - 1)
		{
			levelGroup = levelBtns[groupIndex - 1];
			levelGroup.gameObject.SetActive(true);
		}
		else
		{
			levelGroup = GameObject.Instantiate(levelBtnPrefab);
			levelBtns.Add(levelGroup);
		}
		levelGroup.transform.SetParent(levelBtnContainer, false);

		Text lb_levelNum = levelGroup.transform.Find("UnlockRow/lb_level").GetComponent<Text>();
		lb_levelNum.text = string.Format(StringManager.GetString("Tip_NearbyLevel"), groupIndex);
	}
	

	// 达到拖动效果
	private IEnumerator ShowAsynchronously()
	{
		// The ScrollRect is toggled and the end of the frame is awaited before the mask and
		// container heights are read.
		rect.enabled = false;
		rect.enabled = true;
		yield return new WaitForEndOfFrame();

		float maskHeight = rect_maskTrans.GetComponent<RectTransform>().rect.height;
		// toValue grows by 350 per populated row plus 30 between rows: three rows give 1050 + 60 =
		// 1110.
		float toValue = levelGroupIndex * 350 + (levelGroupIndex - 1) * 30;
		float containerHeight = levelBtnContainer.GetComponent<RectTransform>().rect.height;

		// Rows that fit inside the mask leave the scrollbar at 1.
		if (maskHeight > toValue)
		{
			scrollBar.value = 1;
		}
		else
		{
			// With a mask of 800, toValue 1110 and a container of 2000, the value is 1 - 310 /
			// 1200, about 0.74.
			scrollBar.value = 1 - (toValue - maskHeight) / (containerHeight - maskHeight);
		}
	}
}
