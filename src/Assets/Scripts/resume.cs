/*
 * Logs a console message whenever this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class resume : UnityEngine.MonoBehaviour
{
    public virtual  void OnMouseDown() {
        UnityEngine.Debug.Log("Resume Game is pressed!");
    }
}
