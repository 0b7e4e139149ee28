/*
 * Rocks the object's z tilt between angle and -angle every frame, keeping the x and y rotation it
 * had at Start.
 */
using UnityEngine;

public class MovePendulum : MonoBehaviour
{
    private float elapsedTime = 0f;
    private Quaternion qStart;
    private Quaternion qEnd;
    public float speed = 2f;
    public float angle = 20f;

    // Use this for initialization
    void Start()
    {
        qStart = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, angle);
        qEnd = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, -angle);
    }

    // Update is called once per frame
    void Update()
    {
        elapsedTime += Time.deltaTime;
        // The sine is shifted a quarter turn and mapped to 0..1, so at time 0 the weight is 1 and
        // the swing begins at -angle.
        transform.rotation = Quaternion.Lerp(qStart, qEnd, (Mathf.Sin(elapsedTime * speed + Mathf.PI * 0.5f) + 1f) / 2f);
    }
}
