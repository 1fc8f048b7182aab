using UnityEngine;


/// <summary>
/// Holds a position and rotation pair as one snapshot.
/// </summary>
public class PointInTime : MonoBehaviour {

    public Vector3 position; //stores the position of the transform
    public Quaternion rotation; //stores the rotation of the transform

    /// <summary>
    /// Unity does not call constructors with parameters when it creates components, so only direct
    /// construction fills these fields.
    /// </summary>
    public PointInTime (Vector3 _position, Quaternion _rotation)
    {
        position = _position;
        rotation = _rotation;
    }

}
