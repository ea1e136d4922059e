/*
 * Animates a status label by cycling its trailing dots between one, two and three. It moves one
 * step each time more than 0.8 seconds of game time have passed since the last step, checked once
 * per frame.
 */
using UnityEngine;

public class NextYear_ZhanLueZhong : MonoBehaviour
{
    public UILabel info;
    private float time_current;
    private float time_previous;
    private int time_index;

    // Use this for initialization
    void Start()
    {
        info.text = "经营中.";
        time_current = Time.time;
        time_previous = time_current;

        time_index = 0;
    }

    void Update()
    {
        time_current = Time.time;
        if (Mathf.Abs(time_current - time_previous) > 0.8f)
        {
            time_previous = time_current;
            // Index 0 matches the one-dot text set in Start, so the first step shows two dots and
            // every third step returns to one.
            time_index++;
            if (time_index % 3 == 0)
            {
                info.text = "经营中.";
            }
            else if (time_index % 3 == 1)
            {
                info.text = "经营中..";
            }
            else if (time_index % 3 == 2)
            {
                info.text = "经营中...";
            }
        }
    }
}
