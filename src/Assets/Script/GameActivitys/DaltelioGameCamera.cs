using DG.Tweening;
using UnityEngine;

public class DaltelioGameCamera : MonoBehaviour
{
    public Camera cam;
    public static DaltelioGameCamera Instance;

    private void Awake()
    {
        Instance = this;
        cam = GetComponent<Camera>();
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Func_摄像机抖动()
    {
        // One-second shake of strength 1 on x and y, vibrato 10, randomness 90; z is untouched.
        cam.DOShakePosition(1, new Vector3(1, 1, 0), 10, 90);
    }
}
