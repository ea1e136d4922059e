/*
 * As soon as this component starts, loads the "GamePlay" scene asynchronously; it replaces the
 * current scene once loading finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class GameRestartSceneController : MonoBehaviour
{
    private string gamePlaySceneName = "GamePlay";


    void Start()
    {
        SceneManager.LoadSceneAsync(gamePlaySceneName);
    }


    void OnPermissionGranted(string grantedPermission)
    {
    }

    void OnPermissionDenied(string deniedPermission)
    {
    }

}
