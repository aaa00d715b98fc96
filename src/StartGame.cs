using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public GameObject gameControl;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Any left click or tap starts the game, not only taps on a button.
        if (Input.GetMouseButtonDown(0))
        {
            Startgame();
        }

    }
    /// <summary>
    /// Index 1 must match the play scene in the build settings.
    /// </summary>
    public void Startgame()
    {
        // 1代表要加载的场景，在Unity中，场景可以直接输入数字，也可以输入场景名称（Scene的名称）
        SceneManager.LoadScene(1);
    }
}
