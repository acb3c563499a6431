/*
 * Resets global game time to normal speed when the object starts.
 */
using UnityEngine;

public class scenecountdown : MonoBehaviour {
    /// <summary>
    /// A scale of 1 undoes any earlier pause or slowdown.
    /// </summary>
    public virtual void Start () => Time.timeScale = 1;

    public virtual void Update () {
    }
}
