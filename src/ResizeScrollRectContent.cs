/*
 * Lays out the children of a vertical list. It counts the active children, sets the height to 40
 * per active child and stacks all children in 40-unit rows with active ones first.
 */
using UnityEngine;

public class ResizeScrollRectContent : MonoBehaviour {
    public int activeItemCountInContent;
    public Transform rootTransformForDetach;
    Transform[] childs;
	// Use this for initialization
	void Start () {
        ResizeIt();
    }
	
    /// <summary>
    /// Swaps only when an active item follows an inactive one, so active items move to the front
    /// and both groups keep their order: [A off, B on, C on] becomes [B, C, A].
    /// </summary>
    Transform[] bubble_sort(Transform[] dizi)
    {
        for (int i = 0; i < dizi.Length-1; i++)
            for (int j = 1; j < dizi.Length - i; j++)
                if (dizi[j].gameObject.activeSelf && dizi[j - 1].gameObject.activeSelf == false)
                {
                    Transform temp = dizi[j - 1];
                    dizi[j - 1] = dizi[j];
                    dizi[j] = temp;
                }
        return dizi;
    }

    public void ResizeIt()
    {
        childs = new Transform[transform.childCount];

        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            childs[i] = child;

            if (child.gameObject.activeSelf)
                activeItemCountInContent++;
        }
        // Detaching and then reparenting in sorted order makes the sibling order match the layout.
        transform.DetachChildren();
        // Three active children give a height of 120, with rows at y -20, -60 and -100; inactive
        // children continue below.
        transform.GetComponent<RectTransform>().sizeDelta = new Vector2(164, activeItemCountInContent * 40f);

        childs = bubble_sort(childs);

        for (int i = 0; i < childs.Length; i++)
        {

            childs[i].SetParent(transform);
            childs[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -20 - i * 40);
        }

        activeItemCountInContent = 0;
    }


    // Update is called once per frame
    void Update () {
	
	}
}
