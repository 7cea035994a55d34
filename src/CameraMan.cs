using UnityEngine;

/// <summary>
/// Keeps the main camera at this object's x and z with the height fixed at 10, in LateUpdate so it
/// runs after that frame's movement.
/// </summary>
public class CameraMan : MonoBehaviour
{
    private Vector3 base_pos;

    // Start is called before the first frame update
    void Start()
    {
        // Read once here but never used afterwards.
        base_pos = Camera.main.gameObject.transform.position;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // 現在位置を取得
        Vector3 cameraposision = this.transform.position;

        // 視点の高さを調整
        cameraposision.y = 10;

        // カメラ位置に補正
        Camera.main.gameObject.transform.position = cameraposision;
    }
}
