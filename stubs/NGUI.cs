// Stand-in for NGUI, the Unity interface library, which can't be had here: a small working
// replacement written from what the game's scripts call. Buttons run their onClick delegates when
// pressed, labels hold text, inputs and toggles run their onChange delegates when their value
// changes. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Calls a method of a behaviour by name, private ones too; does nothing once its target is
/// destroyed.
/// </summary>
public class EventDelegate
{
    readonly MonoBehaviour target;
    readonly string methodName;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    internal static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate del in list.ToArray())
        {
            if (del.target != null)
            {
                EngineLoop.Call(del.target, del.methodName);
            }
        }
    }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>
    /// A press reaches the delegates only while the button's object is active.
    /// </summary>
    public void Press()
    {
        if (gameObject.activeInHierarchy)
        {
            EventDelegate.Execute(onClick);
        }
    }
}

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UIInput : MonoBehaviour
{
    string mValue = "";

    public List<EventDelegate> onChange = new List<EventDelegate>();

    public string value
    {
        get { return mValue; }
        set
        {
            if (mValue != value)
            {
                mValue = value;
                EventDelegate.Execute(onChange);
            }
        }
    }
}

public class UIToggle : MonoBehaviour
{
    /// <summary>
    /// The toggle whose onChange delegates are running.
    /// </summary>
    public static UIToggle current;

    bool mValue;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    public bool value
    {
        get { return mValue; }
        set
        {
            if (mValue == value)
            {
                return;
            }
            mValue = value;
            UIToggle previous = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = previous;
        }
    }
}

public static class NGUITools
{
    public static float soundVolume = 1f;
}
