using UnityEngine;

/// <summary>
/// Moves a wall left and recycles it when it touches a ResetWall trigger.
/// </summary>
public class WallControler : MonoBehaviour
{
    public float moveSpeed;

    GameObject obj;
    // Start is called before the first frame update
    void Start()
    {
        // Fixed at 1 here, which overrides the Inspector value. The integer overload of
        // Random.Range excludes its maximum, so reset heights run from -5 to -2.
        moveSpeed = 1;
        obj = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // 让墙体往左边移动
        obj.transform.position = new Vector3(obj.transform.position.x - 0.01f * moveSpeed, obj.transform.position.y, 0);

    }
    // 物体要动起来，就得获取到transform组件->obj.transform.position
    private void OnTriggerEnter2D(Collider2D other)
    {
        // 判断触发对象的标签是否为ResetWall
        if (other.gameObject.tag.Equals("ResetWall"))
        {
            // x轴位置重新设置为4,Y轴在(-5，-1)范围内随机产生，使用UnityEngine.Random
            obj.transform.position = new Vector3(4, Random.Range(-5, -1), 0);
        }
    }
}
