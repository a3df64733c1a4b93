/*
 * Rotates this object from touch or mouse input and smooths the motion by averaging the
 * accumulated yaw and pitch over recent frames. Start records the starting local rotation and
 * freezes any rigidbody rotation. Each Update adds the input to running angles, averages their
 * history, clamps the result and applies it on top of that starting rotation.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class s3dSmoothMouseLook : UnityEngine.MonoBehaviour
{
    public bool MouseDownRequired = true;
    public float frameCounter = 20f;
    private  UnityEngine.Quaternion originalRotation;
    public float sensitivityX = 1f;
    public float sensitivityY = 1f;
    public float minimumX = -360f;
    public float maximumX = 360f;
    public float minimumY = -60f;
    public float maximumY = 60f;
    private  float rotationX = 0f;
    private  float rotationY = 0f;
    private  UnityScript.Lang.Array rotArrayX = new UnityScript.Lang.Array();
    private  float rotAverageX = 0f;
    private  UnityScript.Lang.Array rotArrayY = new UnityScript.Lang.Array();
    private  float rotAverageY = 0f;
    private  UnityEngine.Quaternion xQuaternion;
    private  UnityEngine.Quaternion yQuaternion;

    public s3dSmoothMouseLook() {
    }
    public virtual void Update()
    {
    float sample = default(float);
    float deltaX = default(float);
    float deltaY = default(float);
    if (UnityEngine.Input.touchCount > 0) 
    {
        UnityEngine.Touch touch = UnityEngine.Input.touches[0];
        // A touch uses the first touch's offset from the screen centre, so holding off-centre
        // keeps turning; a touch 100 pixels right of centre adds 100 * sensitivityX degrees every
        // frame.
        deltaX = touch.position.x - UnityEngine.Screen.width / 2f;
        deltaY = touch.position.y - UnityEngine.Screen.height / 2f;
    }
    else if (!this.MouseDownRequired || UnityEngine.Input.GetMouseButton(0))
    {
        deltaX = UnityEngine.Input.GetAxis(@"Mouse X");
        deltaY = UnityEngine.Input.GetAxis(@"Mouse Y");
    }
    this.rotAverageY = 0f;
    this.rotAverageX = 0f;
    this.rotationX += deltaX * this.sensitivityX;
    this.rotationY += deltaY * this.sensitivityY;
    this.rotArrayY.Add(this.rotationY);
    this.rotArrayX.Add(this.rotationX);
    // The history is trimmed after the add, so it holds at most frameCounter - 1 samples; with the
    // default 20, the last 19 frames are averaged.
    if (this.rotArrayY.length >= this.frameCounter) 
    {
        this.rotArrayY.RemoveAt(0);
    }
    if (this.rotArrayX.length >= this.frameCounter) 
    {
        this.rotArrayX.RemoveAt(0);
    }
    for (int indexY = 0; indexY < this.rotArrayY.length; ++indexY)
    {
        sample = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(this.rotArrayY[indexY]);
        this.rotAverageY += sample;
    }
    for (int indexX = 0; indexX < this.rotArrayX.length; ++indexX)
    {
        sample = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(this.rotArrayX[indexX]);
        this.rotAverageX += sample;
    }
    this.rotAverageY /= this.rotArrayY.length;
    this.rotAverageX /= this.rotArrayX.length;
    this.rotAverageY = UnityEngine.Mathf.Clamp(this.rotAverageY, this.minimumY, this.maximumY);
    // Yaw is wrapped by % 360 before clamping, which keeps its sign, so -370 becomes -10. Only the
    // average is limited; the running angles themselves are never clamped.
    this.rotAverageX = UnityEngine.Mathf.Clamp((this.rotAverageX % 360), this.minimumX, this.maximumX);
    this.yQuaternion = UnityEngine.Quaternion.AngleAxis(this.rotAverageY, UnityEngine.Vector3.left);
    this.xQuaternion = UnityEngine.Quaternion.AngleAxis(this.rotAverageX, UnityEngine.Vector3.up);
    // Yaw is applied before pitch, both relative to the rotation recorded in Start.
    this.transform.localRotation = this.originalRotation * this.xQuaternion * this.yQuaternion;
    }
    public virtual void Start()
    {
        if (this.rigidbody != null) 
        {
            this.rigidbody.freezeRotation = true;
        }
        this.originalRotation = this.transform.localRotation;
    }
    public virtual void Main()
    {
    }
        
}
