/*
 * Builds a brick wall once at scene start from the orange and blue rigidbody prefabs, with every
 * brick at z = 5, one unit below its counter (y = j - 1), and parented under this object.
 */
using System;
using UnityEngine;

[Serializable]
public class Bricks3Generator : MonoBehaviour
{
    public Rigidbody orangeBrick;

    public Rigidbody blueBrick;

    public Rigidbody tempOrangeBrick;

    public Rigidbody tempBlueBrick;

    public Bricks3Generator()
    {
    }

    public virtual void Start()
    {
        int j;
        j = 7;
        int h, i;
        // Stepped rows at heights 6 down to 0: for counter j, orange covers x = 2j - 5 up to 9 and
        // blue covers 5 - 2j down to -9, so j = 7 places one brick of each colour.
        for (; j > 0; j--)
        {
            h = j;
            for (; h <= 7; h++)
            {
                tempOrangeBrick = (Rigidbody)Instantiate(orangeBrick, new Vector3(-5 + h * 2, j - 1, 5), Quaternion.identity);
                tempOrangeBrick.transform.parent = transform;
            }
            i = j;
            for (; i <= 7; i++)
            {
                tempBlueBrick = (Rigidbody)Instantiate(blueBrick, new Vector3(-5 - i * 2 + 10, j - 1, 5), Quaternion.identity);
                tempBlueBrick.transform.parent = transform;
            }
        }
        // j is 0 after the stepped pass, so this lays seven full rows at heights -1 to 5, each
        // with eight orange bricks from x = -5 to 9 and eight blue from 5 to -9.
        for (; j < 7; j++)
        {
            for (int g = 0; g <= 7; g++)
            {
                tempOrangeBrick = (Rigidbody)Instantiate(orangeBrick, new Vector3(-5 + g * 2, j - 1, 5), Quaternion.identity);
                tempOrangeBrick.transform.parent = transform;
            }
            for (int f = 0; f <= 7; f++)
            {
                tempBlueBrick = (Rigidbody)Instantiate(blueBrick, new Vector3(-5 - f * 2 + 10, j - 1, 5), Quaternion.identity);
                tempBlueBrick.transform.parent = transform;
            }
        }
    }

    public virtual void Update()
    {
    }
}
