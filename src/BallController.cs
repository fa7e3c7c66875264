/*
 * Moves a ball with horizontal input until it is launched, then handles its collisions, scoring
 * and lost lives. In FixedUpdate, holding space builds up launch force, and releasing it pushes
 * the ball along its local up axis and stops input from steering it. Collisions destroy tagged
 * bricks and add to the static score on three paddle controller classes. Blue bricks also spawn an
 * extraLife copy. When the ball leaves the camera view, all three life counters drop together and
 * the ball returns to its start point.
 */
using UnityEngine;

[System.Serializable]
public class BallController : MonoBehaviour
{
	/// <summary>
	/// Counts paddle hits: the first hit gives the paddle materials[3], the second gives
	/// materials[2] and resets the count to 0.
	/// </summary>
	public int counter;
	public float amountOfForce;
	public int ballSpeed;
	public float LeftMargin;
	public float RightMargin;
	/// <summary>
	/// While true, horizontal input slides the ball. Launching or hitting anything not tagged
	/// Player clears it, and hitting a Player sets it again.
	/// </summary>
	public bool touchedWithPaddle;
	public bool spaceHeld;
	public int ScoreCounter;

	/// <summary>
	/// Needs at least four entries: Update uses 0 and 1, and paddle hits use 2 and 3.
	/// </summary>
	public Material[] materials;

	public Rigidbody extraLife;

	public void Start ()
	{
		rigidbody.AddForce(0,0,0);
		touchedWithPaddle = true;
		amountOfForce = 2;
	}
	
	public void sayHello ()
	{
		print ("Hello");
	}

	//krecanje lopte levo ili desno
	public void screenBorder()
	{
		// Clamps x to the range -12 to 12 and leaves y and z alone, so x = -13.5 becomes -12.
		if(transform.position.x < -12)
		{
			float posX = -12;
			
			Vector3 tmpX = transform.position;
			tmpX.x = posX;
			transform.position = tmpX;
		}

		if(transform.position.x > 12)
		{
			float posX = 12;

			Vector3 tmpX = transform.position;
			tmpX.x = posX;
			transform.position = tmpX;
		}
	}

	public void OnCollisionEnter (Collision collisionObject) {

		if(collisionObject.gameObject.tag == "Player")
		{
			touchedWithPaddle = true;

			counter++;

			if(counter == 2)
			{
				collisionObject.gameObject.renderer.material = materials[2];
				counter = 0;
			}

			else
			{
				collisionObject.gameObject.renderer.material = materials[3];
			}


		}
		else if(collisionObject.gameObject.tag != "Player")
		{
			touchedWithPaddle = false;
		}


		// This tag check runs after the Player check, not instead of it.
		if(collisionObject.gameObject.tag == "OrangeBrick")
		{
			Destroy(collisionObject.gameObject);
			PaddleController.score ++;
			Paddle2Controller.score ++;
			Paddle3Controller.score ++;

		}
		else if(collisionObject.gameObject.tag == "BlueBrick")
		{
			Destroy(collisionObject.gameObject);
			PaddleController.score += 2;
			Paddle2Controller.score += 2;
			Paddle3Controller.score += 2;

			Rigidbody life = Instantiate(extraLife, transform.position, transform.rotation) as Rigidbody;

			// The integer Random.Range leaves out its upper bound, so x falls in -14..11 and y in
			// -5..7, with z fixed at 5.
			int randomX = Random.Range(-14, 12);

			Vector3 setPositionX = life.gameObject.transform.position;
			setPositionX.x = randomX;
			life.gameObject.transform.position = setPositionX;

			int randomY = Random.Range(-5, 8);
			Vector3 setPositionY = life.gameObject.transform.position;
			setPositionY.y = randomY;
			life.gameObject.transform.position = setPositionY;

			float posZ = 5;
			Vector3 tmpZ = life.gameObject.transform.position;
			tmpZ.z = posZ;
			life.gameObject.transform.position = tmpZ;
		}
		
		if(collisionObject.gameObject.tag == "ExtraScore")
		{
			PaddleController.score ++;
			Paddle2Controller.score ++;
			Paddle3Controller.score ++;

			Destroy(collisionObject.gameObject);
		}
	}

	//ako lopta pride do dna ekrana ispustena je iz igre
	public void OnBecameInvisible () {
		// A loss counts if any one of the three life counters is in its range. All three counters
		// then drop together, so PaddleController.playerLife goes from 3 to 2 even if its own
		// value did not meet the test.
		if( (PaddleController.playerLife <= 4 && PaddleController.playerLife > 0) 
		   || (Paddle2Controller.playerLife <= 2 && Paddle2Controller.playerLife > 0)
		   || (Paddle3Controller.playerLife <= 1 && Paddle3Controller.playerLife > 0))
		{
			PaddleController.playerLife--;
			Paddle2Controller.playerLife--;
			Paddle3Controller.playerLife--;

			float posX = 0;
			//setovanje prve pozicije x lopte
			Vector3 tmpX = gameObject.transform.position;
			tmpX.x = posX;
			gameObject.transform.position = tmpX;
			
			float posY = -2;
			//setovanje prve pozicije y lopte
			Vector3 tmpY = gameObject.transform.position;
			tmpY.y = posY;
			gameObject.transform.position = tmpY;
			
			float posZ = 5;
			//setovanje prve pozicije z lopte
			Vector3 tmpZ = gameObject.transform.position;
			tmpZ.z = posZ;
			gameObject.transform.position = tmpZ;

		}
	}


	public void FixedUpdate()
	{
		if (Input.GetKey(("space")))						//drzanje dugmeta "space" - povecanje sile
		{	
			// Force starts at 2 and grows by one per second held. After 1.5 s it is 3.5, which
			// gives a launch force of 3.5 × 600 = 2100.
			amountOfForce = amountOfForce + Time.deltaTime;
			spaceHeld = true;
		}
		
		else if(spaceHeld)									//ispustanje dugmeta "space" - 600x veca sila pucanja
		{													// i omogucavanje da lopta ispusti iz kontrole(touchedWithPaddle)
			rigidbody.AddRelativeForce(0,amountOfForce*600,0);
			touchedWithPaddle = false;
			spaceHeld = false;
		}


		else {
			// Force resets only when space is neither held nor just released.
			amountOfForce = 2;
		}							//sila pucanja -- 2 -- standardno


		if (touchedWithPaddle) {						//ako je lopta dodirnuta od strane lopatice dozvoli kretanje lopte

			LeftMargin = Camera.main.ScreenToWorldPoint(new Vector3(20, 0, 0)).x;
						 		
			RightMargin = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 20, 0, 0)).x;

			
			
			float move;
			move = ballSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
			//krece se po x osi brzinom ballSpeed
			transform.Translate(Vector3.right * move);



			screenBorder();										//poziv funkcije screenBorder();

		}

	}
	


	public void Update()
	{
		// The ball uses materials[0] at y ≤ 0 and materials[1] above that.
		if(transform.position.y <= 0)
		{
			renderer.material = materials[0];	
		}

		else
			renderer.material = materials[1];
	}



}
