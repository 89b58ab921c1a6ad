/*
 * Places the main camera, either following a target every frame from a fixed offset or switching
 * to a top-down view. Each Follow method stops the running coroutine before starting its own, so
 * only one follow loop moves the camera at a time. Startup must run first, as it caches
 * Camera.main and sets the base angle and offset.
 */
using UnityEngine;
using System.Collections;

public class CameraManager : MonoBehaviour, IGameManager {

    #region Members
    public ManagerStatus status { get; private set; }

    private Camera _camera;
    /// <summary>
    /// Added to the target position. z comes from _zOffset at startup, and each Follow call sets y
    /// to 4.5.
    /// </summary>
    private Vector3 _cameraOffset;
    private Transform _cameraTarget;
    private float _xRotation = 45f;
    private float _yRotation;
    private float _zOffset = -4f;
    private float _zRotation;
    private bool _isTopViewActive;
    #endregion

    #region Mono Methods
    public void Startup() {
        status = ManagerStatus.Initializing;
        _camera = Camera.main;
        _camera.transform.rotation = Quaternion.Euler(_xRotation, _yRotation, _zRotation);
        _cameraOffset = new Vector3(0, 0, _zOffset);
        status = ManagerStatus.Started;
    }

    public void PostStartup() {
        status = ManagerStatus.Ready;
    }
    #endregion

    #region Public Methods
    public void FollowCharacterOutside(Transform character) {
        _camera.transform.rotation = Quaternion.Euler(_xRotation, _yRotation, _zRotation);
        StopAllCoroutines();
        _cameraOffset.y = 4.5f;
        _cameraTarget = character;
        StartCoroutine(FollowCharacterOutside());
    }

    public void FollowCharacterInside(Transform character) {
        _camera.transform.rotation = Quaternion.Euler(_xRotation, _yRotation, _zRotation);
        StopAllCoroutines();
        _cameraOffset.y = 4.5f;
        _cameraTarget = character;
        StartCoroutine(FollowCharacterInside());
    }

    /// <summary>
    /// Keeps the current rotation, unlike the two character follows, which reset it.
    /// </summary>
    public void FollowBait(Transform bait) {
        StopAllCoroutines();
        _cameraOffset.y = 4.5f;
        _cameraTarget = bait;
        StartCoroutine(FollowBait());
    }

    /// <summary>
    /// Stopping coroutines freezes following. The camera stays where this method puts it until a
    /// Follow method runs again. It needs _cameraTarget from an earlier Follow call.
    /// </summary>
    public void ToggleDecorationView() {
        StopAllCoroutines();
        if (!_isTopViewActive) {
            // Top view: 8 units straight above the target, looking down.
            _camera.transform.position = _cameraTarget.position + Vector3.up *8;
            _camera.transform.rotation = Quaternion.Euler(90, 0, 0);
            _isTopViewActive = true;
        }
        else {
            // Switching back does not restart following; a Follow call is needed for that.
            _camera.transform.position = _cameraTarget.position + _cameraOffset;
            _camera.transform.rotation = Quaternion.Euler(_xRotation, _yRotation, _zRotation);
            _isTopViewActive = false;
        }
    }
    #endregion

    #region Private Methods
    private IEnumerator FollowCharacterOutside() {
        Vector3 newCameraPosition = new Vector3();
        while (true) {
            // Only the followed point is clamped, so the camera stops at the area edges. For
            // example, a target at x = 80 is treated as x = 74 and one at z = -3 as z = 0.
            newCameraPosition.x = Mathf.Clamp(_cameraTarget.position.x, 6f, 74f);
            newCameraPosition.y = _cameraTarget.position.y;
            newCameraPosition.z = Mathf.Clamp(_cameraTarget.position.z, 0f, 58f);
            _camera.transform.position = newCameraPosition + _cameraOffset;
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// The loop has no exit condition; it ends only when StopAllCoroutines runs.
    /// </summary>
    private IEnumerator FollowCharacterInside() {
        while (true) {
            _camera.transform.position = _cameraTarget.position + _cameraOffset;
            yield return new WaitForEndOfFrame();
        }
    }

    private IEnumerator FollowBait() {
        while (true) {
            _camera.transform.position = _cameraTarget.position + _cameraOffset;
            yield return new WaitForEndOfFrame();
        }
    }
    #endregion
}
