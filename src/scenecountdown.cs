using System;
using UnityEngine;

[System.Serializable]
public class scenecountdown : MonoBehaviour {
    public scenecountdown () {
    }

    /// <summary>
    /// Restores normal time speed, undoing any pause or slow-motion from earlier.
    /// </summary>
    public virtual void Start () => Time.timeScale = 1;

    public virtual void Update () {
    }

    public virtual void Main () {
    }
}
