using UnityEngine;
using UnityEngine.SceneManagement; // 引入场景
using UnityEngine.UI;

/// <summary>
/// Scene indices used here: 1 is play and 2 is the end screen.
/// </summary>
public class GameControler : MonoBehaviour
{
    public Text txtScore;
    /// <summary>
    /// Starts at zero because each load of the play scene creates a new instance.
    /// </summary>
    private int Score;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    // 游戏结束逻辑
    public void EndGame()
    {
        // SceneManager提供了访问和导致场景转换的各种方式
        // 在这里我们可以以场景的编号进行跳转
        SceneManager.LoadScene(2);
    }
    public void StartGame()
    {
        // SceneManager提供了访问和导致场景转换的各种方式
        // 在这里我们可以以场景的编号进行跳转
        // 这是跳转场景中常用的代码，后面一半括号里面要么是场景的数字，要么就是场景的字符串
        SceneManager.LoadScene(1);
    }
    public void GetScore()
    {
        Score += 1;
        // txtScore must be assigned, and the label is rewritten on every point.
        txtScore.text = "Score: " + Score.ToString();
    }
}
