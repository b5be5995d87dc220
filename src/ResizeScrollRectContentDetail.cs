/*
 * Uses the same layout as ResizeScrollRectContent for wider, taller rows: 800 wide, 149 per active
 * child, with active children first.
 */
using UnityEngine;

public class ResizeScrollRectContentDetail : MonoBehaviour {
    public int activeItemCountInContent;
    public Transform rootTransformForDetach;
    Transform[] childs;
	// Use this for initialization
	void Start () {
        ResizeIt();
    }

    Transform[] bubble_sort(Transform[] dizi)
    {
        for (int i = 0; i < dizi.Length - 1; i++)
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
        transform.DetachChildren();
        transform.GetComponent<RectTransform>().sizeDelta = new Vector2(800, activeItemCountInContent * 149f);

        childs = bubble_sort(childs);

        for (int i = 0; i < childs.Length; i++)
        {
            childs[i].SetParent(transform);
            // Rows are centred half a row down: two active children give a height of 298 and y
            // positions of -74.5 and -223.5.
            childs[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -74.5f-  i  * 149);
        }

        // Reset so that the next call, which adds to this counter, starts from zero.
        activeItemCountInContent = 0;

    }

    // Update is called once per frame
    void Update () {
	
	}
}
