/*
 * Logs a console message whenever this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class about : UnityEngine.MonoBehaviour
{
    public virtual  void OnMouseDown() {
        UnityEngine.Debug.Log("About is pressed!");
    }
}
