/*
 * Spawns a stepped wall of orange and blue rigidbody bricks at z = 5 under this object when the
 * scene starts, then calls sayHello on the ball's controller.
 */
using System;
using UnityEngine;

[Serializable]
public class BricksGenerator : MonoBehaviour
{
    public Rigidbody orangeBrick;

    public Rigidbody blueBrick;

    public Rigidbody tempOrangeBrick;

    public Rigidbody tempBlueBrick;

    public BricksGenerator()
    {
    }

    public virtual void Start()
    {
        int j;
        j = 5;
        int h, i;
        // Rows at heights 6 down to 2 (y = j + 1): orange covers x = 2j - 5 up to 5 and blue
        // covers 5 - 2j down to -5, which leaves one brick of each colour on top.
        for (; j > 0; j--)
        {
            h = j;
            for (; h <= 5; h++)
            {
                tempOrangeBrick = (Rigidbody)Instantiate(orangeBrick, new Vector3(-5 + h * 2, j + 1, 5), Quaternion.identity);
                tempOrangeBrick.transform.parent = transform;
            }
            for (i = j; i <= 5; i++)
            {
                tempBlueBrick = (Rigidbody)Instantiate(blueBrick, new Vector3(-5 - i * 2 + 10, j + 1, 5), Quaternion.identity);
                tempBlueBrick.transform.parent = transform;
            }
        }
        // Requires an active object tagged Ball that carries a BallController; otherwise this
        // lookup throws, after every brick has already been placed.
        BallController ball = (BallController)UnityEngine.GameObject.FindGameObjectWithTag("Ball").GetComponent(typeof(BallController));
        ball.sayHello();
    }

    public virtual void Update()
    {
    }
}
