/*
 * Destroys its own game object once its renderer is seen by no camera; the other callbacks are
 * empty.
 */
using System;
using UnityEngine;

[Serializable]
public class ExtrascoreController : MonoBehaviour
{
    public Rigidbody extraLife;

    public int delay;

    public ExtrascoreController()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void GivingExtraLife()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
}
