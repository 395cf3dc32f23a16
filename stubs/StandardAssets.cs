// Stand-in for the Unity Standard Assets scripts and the third-party WaypointMover that the game uses but does not
// hold: the character motor, the camera image effects (a renderer's part: they only keep their settings) and the
// waypoint walker of the tower-defence enemies.
using System.Collections;
using UnityEngine;

// Moves its object by the input direction the controller sets, and jumps from the ground it started on.
public class CharacterMotor : MonoBehaviour, IMover
{
	public Vector3 inputMoveDirection = Vector3.zero;
	public bool inputJump;
	public float maxSpeed = 6f, jumpSpeed = 8f, gravity = 20f;
	public bool grounded = true;
	float groundY, verticalSpeed;

	void Start() { groundY = transform.position.y; }

	void Update()
	{
		if (grounded && inputJump) { verticalSpeed = jumpSpeed; grounded = false; }
		if (!grounded) verticalSpeed -= gravity * Time.deltaTime;
		Vector3 p = transform.position + new Vector3(inputMoveDirection.x, 0f, inputMoveDirection.z) * (maxSpeed * Time.deltaTime);
		p.y += verticalSpeed * Time.deltaTime;
		if (p.y <= groundY) { p.y = groundY; verticalSpeed = 0f; grounded = true; }
		transform.position = p;
	}
}

public class GrayscaleEffect : MonoBehaviour { }
public class SepiaToneEffect : MonoBehaviour { }
public class NoiseEffect : MonoBehaviour { }
public class MotionBlur : MonoBehaviour { }
public class FastBloom : MonoBehaviour { }
public class ColorCorrectionCurves : MonoBehaviour { }
public class Crease : MonoBehaviour { }
public class Vignetting : MonoBehaviour { }
public class ScreenOverlay : MonoBehaviour { }

public class SunShafts : MonoBehaviour
{
	public int radialBlurIterations = 2;
}

// Walks its object from waypoint to waypoint at speed; frost and poison slow it for a while.
public class WaypointMover : MonoBehaviour
{
	public Transform[] waypoints = new Transform[0];
	public float speed = 1f, slowedFactor = 0.5f, slowedSeconds = 2f;
	public int current;
	int slows;

	void Update()
	{
		if (current >= waypoints.Length || !waypoints[current]) return;
		float step = speed * (slows > 0 ? slowedFactor : 1f) * Time.deltaTime;
		Vector3 to = waypoints[current].position - transform.position;
		if (to.magnitude <= step) { transform.position = waypoints[current].position; current++; return; }
		transform.rotation = Quaternion.LookRotation(to);
		transform.position += to.normalized * step;
	}

	IEnumerator Slowed()
	{
		slows++;
		yield return new WaitForSeconds(slowedSeconds);
		slows--;
	}

	public IEnumerator Movement_Slowed_By_Frost_01() { return Slowed(); }
	public IEnumerator Movement_Slowed_By_Poison_01() { return Slowed(); }
}
