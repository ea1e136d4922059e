/*
 * Holds a lazily created singleton for opening panels under the scene's UI Root, plus static
 * helpers that place prefab copies under a parent and lay out a vertical list in a scroll view.
 * The root is cached in a static field, filled either by GetInstance on its first call or by Start
 * when the component lives in the scene, and openLabel depends on it being set.
 * SetScrollViewElements stretches the scroll collider to fit the list and stacks the copies
 * downward from a marker transform.
 */
using UnityEngine;

public class UIRootManager : MonoBehaviour
{
    //uiRoot的GameObject
    static GameObject uiRoot;

    //自己的静态引用，单例对象
    private static UIRootManager Instance;

    //开放获取引用的函数==================================
    public static UIRootManager GetInstance()
    {
        // Created with new rather than as a component, so this instance is not attached to any
        // GameObject and gets no Start call; the UI Root is found here instead. Such an instance
        // compares equal to null, so it is tested by reference to be made only once.
        if (ReferenceEquals(Instance, null))
        {
            uiRoot = GameObject.Find("UI Root");
            Instance = new UIRootManager();
            return Instance;
        }
        else
        {
            return Instance;
        }
    }

    void Start()
    {
        uiRoot = GameObject.Find("UI Root");
    }

    //存储一些全局数据，比如玩家名字等
    private string playerName = "";
    /// <summary>
    /// The name is kept only in memory on the singleton; nothing here saves it.
    /// </summary>
    public void Set_playerName(string value) { this.playerName = value; }
    public string Get_playerName() { return this.playerName; }

    public GameObject openLabel(string labelName)
    {
        GameObject labelObj = null;

        // A null or empty name skips the lookup and reaches the log below with null; a found child
        // is activated and returned.
        if (!string.IsNullOrEmpty(labelName))
        {
            labelObj = uiRoot.transform.Find(labelName).gameObject;
            labelObj.SetActive(true);
            return labelObj;
        }
        if (labelObj == null)
        {
            Debug.Log("We cannot find the label in function 'openLabel'");
        }
        return labelObj;
    }

    //创建游戏对象，并设置为自己的子物体，并设置在本身的坐标
    public static GameObject InstantiateUI(GameObject prefab, GameObject parent, Vector3 position)
    {
        GameObject obj = Instantiate(prefab, parent.transform.position, parent.transform.rotation);
        // Reparenting keeps the world pose, so scale and local position are reset afterwards
        // relative to the new parent.
        obj.transform.parent = parent.transform;
        obj.transform.localScale = new Vector3(1, 1, 1); //具体某些prefab的localScale可能会不为1，这样克隆体会显示错误
        obj.transform.localPosition = position;
        return obj;
    }

    //设置两个参数：prefab元素，预制体总数
    public GameObject[] SetScrollViewElements(GameObject prefab, GameObject parent, GameObject thisGameObject, int totalElmentAmount, int elementInterval)
    {
        //第一个元素的坐标
        Transform firstPosition = thisGameObject.transform.Find("Scroll View/FirstElementPosition");
        BoxCollider boxCollider = thisGameObject.transform.Find("Scroll View/ScrollViewCollider_sprite").GetComponent<BoxCollider>();

        // The collider height is scaled to the list's total length and never drops below 1.
        // Example: 10 elements at interval 80 over a collider 400 high give 800 / 400 = 2.
        float scrollViewCollider_Scale_Y = (float)totalElmentAmount * elementInterval / boxCollider.size.y;
        if (scrollViewCollider_Scale_Y < 1)
        {
            scrollViewCollider_Scale_Y = 1;
        }
        thisGameObject.transform.Find("Scroll View/ScrollViewCollider_sprite").transform.localScale = new Vector3(1, scrollViewCollider_Scale_Y, 1);

        GameObject[] gameObj = new GameObject[totalElmentAmount];

        for (int i = 0; i < totalElmentAmount; i++)
        {
            // Each copy sits one interval below the previous one, starting from the marker's local
            // position: element 3 at interval 80 is 240 below it.
            Vector3 ve = firstPosition.localPosition + (new Vector3(0, elementInterval * -1 * i, 0));
            gameObj[i] = InstantiateUI(prefab, parent, ve);
        }
        return gameObj;
    }
}
