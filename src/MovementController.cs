/*
 * Moves the character from a screen position. The character turns toward the ground point under
 * that position, and the distance from the screen centre picks the speed. Within a sixth of the
 * screen height it stands still, out to height / 2.5 it walks, and beyond that it runs. The speed
 * goes both to the animator's Speed value and to the rigidbody's velocity.
 */
using UnityEngine;

public class MovementController : MonoBehaviour {

    [SerializeField]
    private Transform CharacterTransform;
    [SerializeField]
    private Animator CharacterAnimator;
    [SerializeField]
    private Rigidbody CharacterRigidbody;
    [SerializeField]
    private float runSpeed = 4.5f;
    [SerializeField]
    private float walkSpeed = 1.5f;

    public void MoveCharacter(Vector2 inputPos) {
        CharacterTransform.LookAt(GetFacingDirection(inputPos));

        float walkRadius = Screen.height / 6f;
        float runRadius = Screen.height / 2.5f;

        Vector2 center = new Vector2(Screen.width / 2f, Screen.height / 2f);
        // Squared distances avoid a square root. At a screen height of 1200, walking covers 200 to
        // 480 pixels from the centre and running covers anything farther; exactly 480 counts as
        // walking, because the first test wins.
        float sqrDistance = (inputPos - center).sqrMagnitude;

        if (sqrDistance >= walkRadius * walkRadius && sqrDistance <= runRadius * runRadius) {
            CharacterAnimator.SetFloat("Speed", walkSpeed);
            CharacterRigidbody.velocity = CharacterTransform.forward * walkSpeed;
        } else if (sqrDistance >= runRadius * runRadius) {
            CharacterAnimator.SetFloat("Speed", runSpeed);
            CharacterRigidbody.velocity = CharacterTransform.forward * runSpeed;
        } else {
            CharacterAnimator.SetFloat("Speed", 0);
            CharacterRigidbody.velocity = Vector3.zero;
        }
    }

    private Vector3 GetFacingDirection(Vector2 position) {
        Ray ray = Camera.main.ScreenPointToRay(position);

        float distance = ray.origin.y - CharacterTransform.position.y;

        // Dividing by y makes each step along the ray change y by 1. Going back by distance from
        // the origin then lands at the character's height. For example, origin y 10, character y 0
        // and direction (0, -1, 1) give origin + (0, -10, 10).
        Vector3 normalizedDirection = ray.direction / ray.direction.y;

        Vector3 facingDirection = ray.origin - normalizedDirection * distance;

        return facingDirection;
    }

    public void StopMoving() {
        CharacterAnimator.SetFloat("Speed", 0);
        CharacterRigidbody.velocity = Vector3.zero;
    }
}
