/*
 * Shows a stack of reward frames, one per item id, each with the item's sprite, name and a claim
 * button. The first frame switches from the main UI canvas to the rewards canvas. Claiming a frame
 * adds the item to the inventory and fades the frame out. When none remain, the main UI returns
 * after a one-second wait that matches the fade.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;

public class RewardLayoutMediator : MonoBehaviour
{

    [SerializeField]
    private Canvas UICanvas;

    [SerializeField]
    private GameObject RewardsCanvas;

    [SerializeField]
    private Transform RewardShowBackGround;

    [SerializeField]
    private GameObject RewardFramePrefab;

    /// <summary>
    /// Used as a count of unclaimed frames. Pop removes the top entry, which is not necessarily the
    /// frame that was clicked.
    /// </summary>
    private Stack<GameObject> _rewardFrames = new Stack<GameObject>();

    public void CreateRewardFrame(int rewardId)
    {
        var rewardImageSprite = UIManagers.Sprites.GetInventorySprite(rewardId);
        var rewardFrameText = Managers.Items.GetGameItem(rewardId).Name;

        GameObject rewardFrame = Instantiate(RewardFramePrefab);
        rewardFrame.transform.SetParent(RewardShowBackGround, false);
        rewardFrame.transform.Find("RewardFrameImage").GetChild(0).GetComponent<Image>().sprite = rewardImageSprite;
        rewardFrame.transform.Find("RewardTextFrame").GetComponentInChildren<Text>().text = rewardFrameText;
        rewardFrame.transform.Find("RewardButton").GetComponent<Button>().onClick.AddListener(() => { ClaimReward(rewardId, rewardFrame); });

        _rewardFrames.Push(rewardFrame);

        if (_rewardFrames.Count == 1)
        {
            RewardsCanvas.SetActive(true);
            UICanvas.enabled = false;
        }
    }

    private void ClaimReward(int rewardId, GameObject rewardFrame)
    {
        Managers.Inventory.AddItem(rewardId);
        rewardFrame.transform.Find("RewardButton").GetComponent<Button>().enabled = false;
        // Ignoring layout lets the remaining frames reflow while this one fades and slides away.
        rewardFrame.GetComponent<LayoutElement>().ignoreLayout = true;
        rewardFrame.GetComponent<RewardFrame>().FadeOut();

        _rewardFrames.Pop();

        if (_rewardFrames.Count == 0)
        {
            StartCoroutine(CloseLayout());
        }
    }

    private IEnumerator CloseLayout()
    {
        yield return new WaitForSeconds(1);
        RewardsCanvas.SetActive(false);
        UICanvas.enabled = true;
    }

}
