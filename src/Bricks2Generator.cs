/*
 * Builds a brick wall once at scene start from the orange and blue rigidbody prefabs, with every
 * brick at z = 5 and parented under this object.
 */
using System;
using UnityEngine;

[Serializable]
public class Bricks2Generator : MonoBehaviour
{
    public Rigidbody orangeBrick;

    public Rigidbody blueBrick;

    public Rigidbody tempOrangeBrick;

    public Rigidbody tempBlueBrick;

    public Bricks2Generator()
    {
    }

    public virtual void Start()
    {
        int j;
        j = 6;
        // Stepped rows at heights 6 down to 1: at height j, orange covers x = 2j - 10 up to 2 and
        // blue covers 10 - 2j down to -2, so j = 6 places one brick of each colour.
        for (; j > 0; j--)
        {
            for (int i = j; i <= 6; i++)
            {
                tempOrangeBrick = (Rigidbody)Instantiate(orangeBrick, new Vector3(-10 + i * 2, j, 5), Quaternion.identity);
                tempOrangeBrick.transform.parent = transform;
            }
            for (int h = j; h <= 6; h++)
            {
                tempBlueBrick = (Rigidbody)Instantiate(blueBrick, new Vector3(-10 - h * 2 + 20, j, 5), Quaternion.identity);
                tempBlueBrick.transform.parent = transform;
            }
        }
        // j left the previous loop at 0, so this lays rows at heights 0 to 4, each with six orange
        // bricks from x = 0 to -10 and six blue from 0 to 10.
        for (; j < 5; j++)
        {
            for (int g = 0; g <= 5; g++)
            {
                tempOrangeBrick = (Rigidbody)Instantiate(orangeBrick, new Vector3(-10 - g * 2 + 10, j, 5), Quaternion.identity);
                tempOrangeBrick.transform.parent = transform;
            }
            for (int f = 0; f <= 5; f++)
            {
                tempBlueBrick = (Rigidbody)Instantiate(blueBrick, new Vector3(-10 + f * 2 + 10, j, 5), Quaternion.identity);
                tempBlueBrick.transform.parent = transform;
            }
        }
    }

    public virtual void Update()
    {
    }
}
