// Stand-in for the camera path animator package: it holds the time the path takes and moves no
// camera; the host's "enter StartCamera MainCamera" stands for the camera reaching the end.
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
    public float pathTime;
}
