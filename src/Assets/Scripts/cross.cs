/*
 * On click, moves the main camera to height zero, keeping its x and z.
 */
using UnityEngine;

[System.Serializable]
public class cross : UnityEngine.MonoBehaviour
{
    public virtual  void OnMouseDown() {
        var vect = UnityEngine.Camera.main.transform.position;
        vect.y = 0;
        UnityEngine.Camera.main.transform.position = vect;
    }
}
