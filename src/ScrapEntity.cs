using UnityEngine;

/// <summary>
/// Script that handles Scrap entity objects, which fly out to the Player vehicle.
/// </summary>
public class ScrapEntity : MonoBehaviour
{
	/// <summary>
	/// Target position of this Entity
	/// </summary>
	private Vector3 target;
	
	/// <summary>
	/// Cache the playervehicle
	/// </summary>
	private GameObject playerVehicle;

	/// <summary>
	/// Rotatebody
	/// </summary>
	public GameObject rotateBody;

	/// <summary>
	/// Speed and turnspeed
	/// </summary>
	private float speed;
	private float turnSpeed = 400f;

	/// <summary>
	/// Phase it's currently in
	/// </summary>
	private int phase;

	/// <summary>
	/// Direction it rotates in
	/// </summary>
	private int rotateDirection;

	/// <summary>
	/// Scrap value of this entity
	/// </summary>
	public float scrapValue;

	/// <summary>
	/// Initialize this ScrapEntity
	/// </summary>
	public void initialize()
	{
		//get values
		playerVehicle = GameObject.Find("Player Vehicle");
		// Phase 0 starts at 500 and slows by 500 per second, so the scrap drifts outward for about
		// one second before homing.
		speed = 500f;
		// A random heading makes each piece burst out in a different direction.
		transform.localEulerAngles = new Vector3(0f, 0f, Random.value * 360);
		phase = 0;

		//random rotation
		float dir = Random.value;

		if(dir > 0.5f)
		{
			rotateDirection = 1;
		}else
		{
			rotateDirection = -1;
		}
    }

	/// <summary>
	/// Updates every frame
	/// </summary>
	void Update () 
	{
		// The target is re-read every frame so homing follows the moving vehicle, aimed 30 units
		// above its origin.
		target = playerVehicle.transform.position;
		target.y += 30f;
		
		//set the first phase
		if(phase == 0)
        {
			speed -= 500f * Time.deltaTime;

            if(speed < 0f)
            {
				// On switching phase the speed jumps to 700 and then climbs by 1000 per second up
				// to 1400.
				phase = 1;
				speed = 700f;
            }

			//move the entities out of the ground
			if(transform.position.y < 90f)
			{
				transform.position = new Vector3(transform.position.x, 90f, transform.position.z);
			}
        }

		//set the second phase
		if(phase == 1)
        {
			turnSpeed += 800f * Time.deltaTime;
			// A turn speed of 0 makes lookAt snap straight to the target, so the growing turnSpeed
			// field does not affect this call.
			lookAt(gameObject, target, 0f);
			//look towards the player vehicle
			speed += 1000f * Time.deltaTime;
            if(speed > 1400f)
            {
				speed = 1400f;
            }
        }

		//Move em'
		transform.Translate(speed*Time.deltaTime, 0f, 0f);

		//rotate
		rotateBody.transform.Rotate(0f, 0f, 500*rotateDirection*Time.deltaTime);

		//get distance
		float dist = Vector2.Distance(new Vector2(transform.position.x, transform.position.y), new Vector2(target.x, target.y));
        // The pickup radius is 30 units, measured in 2D so depth is ignored.
        if(dist < 15f*2f)
        {
			//play sfx
			AudioManager.Play(Managers.Gameplay.playerVehicle.audio, AudioManager.SFX.SCRAP);

			//add score and update the interface
			Managers.Score.setScrap((int)scrapValue);

			Managers.Interface.scoreScrap();
			Managers.Interface.UpdateScoreLabel();
			//destroy this entity
			Destroy(gameObject);
        }

		//check if the entity doesnt go out of the ground
		if(transform.position.y < 90f)
		{
			// Ground level is y = 90; below it the piece is pushed back up and its heading is
			// changed.
			transform.position = new Vector3(transform.position.x, 90f, transform.position.z);

			float setR = 0f;

			// Headings under 180 are steered toward 90 and the rest toward 270.
			if(transform.localEulerAngles.z < 180f)
			{
				setR = 90f;
			}else{
				setR = 270f;
			}

			//rotate to face downwards
			transform.Rotate(0f, 0f, -(transform.localEulerAngles.z - setR) * (-1) * 2);
		}
	}

	/// <summary>
	/// Set the scrap value of this entity
	/// </summary>
	/// <param name="newScrapValue">New scrap value.</param>
	public void setScrap(float newScrapValue)
	{
		scrapValue = newScrapValue;
	}

	/// <summary>
	/// Rotate an object to face the given position
	/// </summary>
	/// <param name="object1">Object that should face.</param>
	/// <param name="targetPosition">Position it should face.</param>
	/// <param name="turnSpeed">Turning speed.</param>
	public void lookAt(GameObject object1, Vector3 targetPosition, float turnSpeed)
	{
		//check if the rotation goes out of range
		if(object1.transform.eulerAngles.z > 360.0f)
		{
			object1.transform.eulerAngles = new Vector3(0, 0, object1.transform.eulerAngles.z - 360.0f);
		}
		if(object1.transform.eulerAngles.z < -0.0f)
		{
			object1.transform.eulerAngles = new Vector3(0, 0, object1.transform.eulerAngles.z + 360.0f);
		}
		
		//get target angle
		float targetAngle = (Mathf.Atan2(object1.transform.position.y - targetPosition.y, object1.transform.position.x - targetPosition.x) * 180.0f / Mathf.PI) - 180f;
		
		//clamp the target angle
		if(targetAngle > 360)
		{
			targetAngle = targetAngle - 360;
		}
		if(targetAngle < 0)
		{
			targetAngle = targetAngle + 360;
		}
		
		//if the turn speed is 0, keep looking directly at the ship
		if(turnSpeed == 0)
		{
			object1.transform.eulerAngles = new Vector3(0, 0, targetAngle);
		}else
		{
			// The difference is wrapped into -180..180 so the turn takes the shorter way round.
			float angle = object1.transform.localEulerAngles.z - targetAngle;

            //clamp the angle
            if(angle < -180)
			{
				angle = angle + 360;
			}
			if(angle > 180)
			{
				angle = angle - 360;
			}

            if(angle < 0)
            {
                float nextTurn = turnSpeed * Time.deltaTime;
                // If this frame's step would pass the target angle, it snaps to the target instead
                // of overshooting.
                if (angle + nextTurn > 0)
                {
                    transform.localEulerAngles = new Vector3(0, 0, targetAngle);
                }
                else
                {
                    transform.Rotate(0, 0, turnSpeed * Time.deltaTime);
                }
			}
			if(angle > 0)
			{
                float nextTurn = -turnSpeed * Time.deltaTime;
                if (angle + nextTurn < 0)
                {
                    transform.localEulerAngles = new Vector3(0, 0, targetAngle);
                }
                else
                {
                    transform.Rotate(0, 0, -turnSpeed * Time.deltaTime);
                }
			}
		}
	}
}
