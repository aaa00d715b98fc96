using UnityEngine;

/// <summary>
/// Scrolls the background left each frame and snaps it back to its start once it has drifted more
/// than moveDistance; at speed 1 that is 0.01 per frame, so about 766 frames.
/// </summary>
public class BackGroundMove : MonoBehaviour
{
    public float moveSpeed = 1.0f;
    Vector3 oldposition;
    public float moveDistance;
    // Start is called before the first frame update
    void Start()
    {
        oldposition = this.transform.position;
        // Overrides any Inspector value at startup.
        moveDistance = 7.65f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(transform.position.x - 0.01f * moveSpeed, transform.position.y, 0);
        if (Vector3.Distance(transform.position, oldposition) > moveDistance)
        {
            transform.position = oldposition;
        }
    }
}
