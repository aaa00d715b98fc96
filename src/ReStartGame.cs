using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A tap anywhere on this scene returns to scene 0.
/// </summary>
public class ReStartGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ReGame();
        }
    }
    /// <summary>
    /// Loading by index depends on the order in the build settings.
    /// </summary>
    public void ReGame()
    {
        // 0代表要重新加载的场景，在Unity中，场景可以直接输入数字，也可以输入场景名称（Scene的名称）
        SceneManager.LoadScene(0);
    }
}
