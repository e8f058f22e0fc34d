/*
 * Bobs this panel up and down while it is shown and hides it when the close object is clicked;
 * each enable restarts the bob from local height 75.
 */
using UnityEngine;

public class FlyShowTipAnim : MonoBehaviour
{

    private const float distance = 10;
    private float offset = 0;
    public GameObject close;
    public UILabel Tips;
    void Start()
    {
        UIEventListener.Get(close).onClick = OnCloseClick;
    }

    void OnCloseClick(GameObject obj)
    {
        gameObject.SetActive(false);
    }

    void OnEnable() {
        dir = 1;
        offset = 0;
        transform.localPosition = new Vector3(0, 75, 0);
    }

    private int dir = 1;
    void Update()
    {
        // offset tracks travel at 15 units per second, and crossing 0 or 10 flips dir.
        offset += distance * Time.deltaTime * dir * 1.5f;
        if (offset > distance)
        {
            dir = -1;
        }
        else if (offset < 0)
        {
            dir = 1;
        }
        // Moves by the same step using dir as set after the bounds check.
        transform.localPosition += new Vector3(0, dir * distance * Time.deltaTime * 1.5f, 0);
    }
}
