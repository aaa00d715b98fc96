/*
 * Each left click plays the flap clip and pushes the bird upward through its Rigidbody2D. Any
 * collision ends the game through the GameControler on gameControler, and each trigger entry adds
 * a point.
 */
using UnityEngine;

public class BirdControler : MonoBehaviour
{
    public float flyPower;
    GameObject obj;
    public GameObject gameControler;
    public AudioClip flyClip;
    public AudioClip overClip;
    AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        obj = this.gameObject;
        // Start overwrites any Inspector value, so each flap adds 1000 units of upward force.
        flyPower = 1000;
        audioSource = obj.GetComponent<AudioSource>();
        audioSource.clip = flyClip;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            audioSource.Play();
            obj.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, flyPower));//添加力度
        }
    }
    // 发生碰撞后的操作
    // CollisionEnter函数就代表当两个对象其中一个对象的碰撞体碰撞到另一个对象时，执行这个函数。当然，前提是这两个对象都拥有碰撞体
    private void OnCollisionEnter2D(Collision2D other)
    { // 这个函数代表小鸟碰撞到另一个对象
        End();
    }
    private void End()
    {
        gameControler.GetComponent<GameControler>().EndGame();
    }
    // 触发对象的使用：这个事件会在两个拥有碰撞体的对象中的一个对象【进入】到另一个对象的范围内时调用
    // 这个函数代表小鸟触发到另一个对象
    private void OnTriggerEnter2D(Collider2D other)
    {
        // The gameControler object must carry both a GameControler and an AudioSource component.
        gameControler.GetComponent<GameControler>().GetScore();
        gameControler.GetComponent<AudioSource>().Play();
    }
}
