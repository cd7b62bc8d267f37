/*
 * Logs a console message whenever this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class instrutions : UnityEngine.MonoBehaviour
{
    public virtual  void OnMouseDown() {
        UnityEngine.Debug.Log("Instructions is pressed!");
    }
}
