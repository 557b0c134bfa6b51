using UnityEngine;
using UnityEngine.UI;

public class background_script : MonoBehaviour {

	public Text ninjaText;
	public static float transitionTimer;
	public int dummy;
	public float dummy2;

	public static int roundCounter;
	public static float speedUpFactor;

	public GameObject mysteryBox;
	Animator boxAnimator;

	public GameObject filler1;
	public GameObject filler2;
	SpriteRenderer filler1Renderer;
	SpriteRenderer filler2Renderer;


	public static int shuffleCount;
	public static int [] pastRound;
	public static int randoRnd;

	public GameObject fireShooter;
	Transform[] fireShooterChild;

	public GameObject fireShooterRight;
	Transform[] fireShooterRightChild;

	public GameObject fireShooterLeft;
	Transform[] fireShooterLeftChild;

	public GameObject shooterBullet;
	Transform[] shooterBulletChild;
	Animator[] shooterBulletAnim;

	public static float bulletResetPos;

	public GameObject ringFront;
	Transform[] ringFrontChild;

	public GameObject ringBack;
	Transform[] ringBackChild;

	public GameObject bullets;
	Transform[] bulletChild;

	public GameObject fallingFire;
	Transform[] fallingFireChild;

	public GameObject circleFire;
	Rigidbody2D[] circleFireRigid;
	Transform[] circleFireChild;

	public GameObject squareFire;
	Rigidbody2D[] squareFireRigid;
	Transform[] squareFireChild;

	public GameObject potato;
	Rigidbody2D potatoRigid;

	public GameObject staticBg;
	SpriteRenderer staticBgRenderer;

	public static bool hasTriggeredBg;

	public GameObject hotLava;
	SpriteRenderer lavaRenderer;
	BoxCollider2D lavaCollider;

	public GameObject groundPlatform;
	SpriteRenderer groundRenderer;
	BoxCollider2D groundCollider;

	public GameObject railwayTrack;
	SpriteRenderer railwayRenderer;
	Animator railwayAnimator;

	public GameObject railwaySprite;
	SpriteRenderer railwaySpriteRenderer;
	Animator railwaySpriteAnimator;

	public GameObject midground1;
	Transform[] midground1Child;
	SpriteRenderer[] midground1Renderer;

	public GameObject foreground;
	Transform[] foregroundChild;
	SpriteRenderer[] foregroundRenderer;


	public Sprite background1;
	public Sprite background2;
	public Sprite background3;
	public Sprite background4;
	public Sprite background5;
	public Sprite background6;
	public Sprite background7;
	public Sprite background8;

	public Sprite midground1_1;
	public Sprite midground1_2;
	public Sprite midground1_3;
	public Sprite midground1_4;
	public Sprite midground1_6;
	public Sprite midground1_8;

	public Sprite foreground1;
	public Sprite foreground2;
	public Sprite foreground3;
	public Sprite foreground4;
	public Sprite foreground5;
	public Sprite foreground6;
	public Sprite foreground7;
	public Sprite foreground8;

	public GameObject backgroundShield;

	SpriteRenderer bgShieldRenderer;

	public static bool movebgShield;


	Transform[] layers;
	SpriteRenderer[] layersRenderer;
	public static int leftIndex;
	public static int rightIndex;
	float worldScreenWidth;
	float worldScreenHeight;
	Vector3 worldDimens;
	float screenLeftX;
	public static float screenRightX;



	// Use this for initialization
	void Start () {

		ninjaText.text = string.Empty;
		//i give the initial value here since i need it to be static, to be modified by another script
		transitionTimer = parameters_script.transitionTimer;
		

		roundCounter = 0;
		speedUpFactor = parameters_script.speedUpFactor;

		// Stage 1 is the stage in place before any shield pass has switched sprites.
		randoRnd = 1;
		pastRound = new int [parameters_script.totalRounds]; 
		shuffleCount = 0;

		for (int i =0; i < parameters_script.totalRounds; i++)
		{
			// Every slot starts at 1, so stage 1 cannot be rolled until the history is zeroed
			// after a full cycle of totalRounds picks.
			pastRound[i] = 1;
		}


		// Converts the top-right screen corner to world space. With the camera at x = 0,
		// worldDimens.x is the right edge and its negative is the left edge.
		worldDimens = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, Screen.height, 0));

		bulletResetPos = worldDimens.x + 2f;

		movebgShield = false;

		hasTriggeredBg = false;

		screenLeftX = -worldDimens.x;
		screenRightX = worldDimens.x;


		worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		// Visible world size of the orthographic camera: for example, orthographicSize 5 on a
		// 1920x1080 screen gives a height of 10 and a width of 10 / 1080 * 1920, about 17.8.
		worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;



		//layers population
		layers = new Transform [transform.childCount];
		layersRenderer = new SpriteRenderer [transform.childCount];
		for (int i = 0; i < transform.childCount; i++)
		{
			layers[i] = transform.GetChild(i);
			layersRenderer[i] = layers[i].GetComponent<SpriteRenderer>();

			float spriteWidth = layersRenderer[i].sprite.bounds.size.x;
			float spriteHeight = layersRenderer[i].sprite.bounds.size.y;

			//heights raio
			layers[i].localScale = new Vector3 (worldScreenWidth / spriteWidth * parameters_script.backgroundWidthScale, worldScreenHeight / spriteHeight * parameters_script.backgroundHeightScale, 1);
		}


		//setting up index and their initial position
		leftIndex = 0;
		rightIndex = transform.childCount - 1;

		layers[0].position = new Vector3 (0f, 0f, parameters_script.backgroundZ);  
		//i dont need a variable since leftIndex only start from 0, no matter what


		for (int i = 1; i < transform.childCount; i++)
		{
			//rightIndex is not used in this repositioning, since there is no point, the modulo already repositoned the next i correct
			layers[i].position = layers [i - 1].position + new Vector3 (worldScreenWidth * parameters_script.backgroundWidthScale, 0f, 0f);  
		}



		//setting the ground platform dimens
		groundRenderer = groundPlatform.GetComponent<SpriteRenderer>();
		groundCollider = groundPlatform.GetComponent<BoxCollider2D>();

		float spriteWidthGrd = groundRenderer.sprite.bounds.size.x;
		float spriteHeightGrd = groundRenderer.sprite.bounds.size.y;

		groundPlatform.transform.localScale = new Vector3 (worldScreenWidth / spriteWidthGrd * parameters_script.backgroundWidthScale, worldScreenHeight / spriteHeightGrd * parameters_script.groundHeightScale, 1);

		// The ground, lava and railway start hidden and with their hazards off, and are only
		// switched on by the stages that use them.
		groundPlatform.transform.position = new Vector3 (0f, -2f, 0f);

		groundRenderer.enabled = false;
		groundCollider.enabled = false;



		//setting up background shield and its position

		bgShieldRenderer = backgroundShield.transform.GetComponent<SpriteRenderer>();
		 
		float spriteWidthShield = bgShieldRenderer.sprite.bounds.size.x;
		float spriteHeightShield = bgShieldRenderer.sprite.bounds.size.y;

		backgroundShield.transform.localScale = new Vector3 (worldScreenWidth / spriteWidthShield * parameters_script.shieldWidthScale, worldScreenHeight / spriteHeightShield * parameters_script.backgroundHeightScale, 1);
		

		// The shield starts fully off screen to the right: its centre is half its width plus 2
		// units beyond the right edge.
		backgroundShield.transform.position = new Vector3 (screenRightX + 2f + worldScreenWidth * parameters_script.shieldWidthScale/2, layers[rightIndex].position.y, parameters_script.backgroundZ - 1.5f);



		//setup lava and its position
		lavaRenderer = hotLava.transform.GetComponent<SpriteRenderer>();
		lavaCollider = hotLava.transform.GetComponent<BoxCollider2D>();

		float spriteWidthLava = lavaRenderer.sprite.bounds.size.x;
		float spriteHeightLava = lavaRenderer.sprite.bounds.size.y;

		hotLava.transform.localScale = new Vector3 (worldScreenWidth / spriteWidthLava* 2f, worldScreenHeight / spriteHeightLava * 0.05f, 1);

		hotLava.transform.position = new Vector3 (0f, parameters_script.lavaY, parameters_script.backgroundZ - 1.4f);

		lavaRenderer.enabled = false;
		lavaCollider.enabled = false;


		//setup railway and its position
		railwayRenderer = railwayTrack.transform.GetComponent<SpriteRenderer>();
		railwayAnimator = railwayTrack.transform.GetComponent<Animator>();

		float spriteWidthRailway = railwayRenderer.sprite.bounds.size.x;
		float spriteHeightRailway = railwayRenderer.sprite.bounds.size.y;

		railwayTrack.transform.localScale = new Vector3 (worldScreenWidth / spriteWidthRailway, worldScreenHeight / spriteHeightRailway * 0.05f, 1);
		
		railwayTrack.transform.position = new Vector3 (0f, parameters_script.railwayY, parameters_script.backgroundZ - 1.4f);

		railwayRenderer.enabled = false;
		railwayAnimator.enabled = false;



		//setup the visual sprite for the train and its position
		railwaySpriteRenderer = railwaySprite.transform.GetComponent<SpriteRenderer>();
		railwaySpriteAnimator = railwaySprite.transform.GetComponent<Animator>();

		float spriteWidthRailwaySprite = railwaySpriteRenderer.sprite.bounds.size.x;
		float spriteHeightRailwaySprite = railwaySpriteRenderer.sprite.bounds.size.y;

		railwaySprite.transform.localScale = new Vector3 (worldScreenWidth / spriteWidthRailwaySprite, worldScreenHeight / spriteHeightRailwaySprite * 0.15f, 1);

		railwaySprite.transform.position = new Vector3 (0f, parameters_script.railwaySpriteY, parameters_script.backgroundZ - 1.41f);
		//y can be modified since screenheight differs in different device

		railwaySpriteRenderer.enabled = false;
		railwaySpriteAnimator.enabled = false;



		//setup the static bg and its position
		staticBgRenderer = staticBg.transform.GetComponent<SpriteRenderer>();

		float spriteWidthstaticBg = staticBgRenderer.sprite.bounds.size.x;
		float spriteHeightstaticBg = staticBgRenderer.sprite.bounds.size.y;

		staticBg.transform.localScale = new Vector3 (worldScreenWidth / spriteWidthstaticBg, worldScreenHeight / spriteHeightstaticBg * 0.6f, 1);

		staticBg.transform.position = new Vector3 (0f, 0f, parameters_script.backgroundZ - 0.2f);
		//THE BG MIGHT NEED FOR SPRITE CHANGING IN STATIC BG is intended to just change scale if using in static bg situation

		staticBgRenderer.enabled = false;



		//filler bar height and weight

		filler1Renderer = filler1.transform.GetComponent<SpriteRenderer>();
		filler2Renderer = filler2.transform.GetComponent<SpriteRenderer>();

		float spriteWidthFiller1 = filler1Renderer.sprite.bounds.size.x;
		float spriteWidthFiller2 = filler2Renderer.sprite.bounds.size.x;
		float spriteHeightFiller1 = filler1Renderer.sprite.bounds.size.y;
		float spriteHeightFiller2 = filler2Renderer.sprite.bounds.size.y;

		filler1.transform.localScale = new Vector3 (worldScreenWidth / spriteWidthFiller1, worldScreenHeight / spriteHeightFiller1 * 0.2f, 1);
		filler2.transform.localScale = new Vector3 (worldScreenWidth / spriteWidthFiller2, worldScreenHeight / spriteHeightFiller2 * 0.2f, 1);

		filler1.transform.position = new Vector3 (0f, 4f, -6f);
		filler2.transform.position = new Vector3 (0f, -4f, -6f);



		//like always, population with the parent obtained in the inspector

		bulletChild = new Transform[bullets.transform.childCount];

		for (int i = 0; i < bullets.transform.childCount; i++)
		{
			bulletChild[i] = bullets.transform.GetChild(i);
		}


		fallingFireChild = new Transform[fallingFire.transform.childCount];

		for (int i = 0; i < fallingFire.transform.childCount; i++)
		{
			fallingFireChild[i] = fallingFire.transform.GetChild(i);
		}


		//asset for both square and circle fire rigid start scripting
		circleFireChild = new Transform[circleFire.transform.childCount];
		circleFireRigid = new Rigidbody2D[circleFire.transform.childCount];

		squareFireChild = new Transform[squareFire.transform.childCount];
		squareFireRigid = new Rigidbody2D[squareFire.transform.childCount];


		for (int i = 0; i < circleFire.transform.childCount; i++)
		{
			circleFireChild[i] = circleFire.transform.GetChild(i);
			circleFireRigid[i] = circleFireChild[i].GetComponent<Rigidbody2D>();
		}

		for (int i = 0; i < squareFire.transform.childCount; i++)
		{
			squareFireChild[i] = squareFire.transform.GetChild(i);
			squareFireRigid[i] = squareFireChild[i].GetComponent<Rigidbody2D>();
		}
		//asset for both square and circle fire rigid finish scripting



		ringFrontChild = new Transform[ringFront.transform.childCount];

		for (int i = 0; i < ringFront.transform.childCount; i++)
		{
			ringFrontChild[i] = ringFront.transform.GetChild(i);
		}

		ringBackChild = new Transform[ringBack.transform.childCount];

		for (int i = 0; i < ringBack.transform.childCount; i++)
		{
			ringBackChild[i] = ringBack.transform.GetChild(i);
		}



		fireShooterChild = new Transform[fireShooter.transform.childCount];
		fireShooterRightChild = new Transform[fireShooterRight.transform.childCount];
		fireShooterLeftChild = new Transform[fireShooterLeft.transform.childCount];

		for (int i = 0; i < fireShooter.transform.childCount; i++)
		{
			fireShooterChild[i] = fireShooter.transform.GetChild(i);
			fireShooterRightChild[i] = fireShooterRight.transform.GetChild(i);
			fireShooterLeftChild[i] = fireShooterLeft.transform.GetChild(i);
		}



		//asset for shooter bullet

		shooterBulletChild = new Transform[shooterBullet.transform.childCount];
		shooterBulletAnim = new Animator[shooterBullet.transform.childCount];

		// The shooter bullet animators start off and are switched off again at each round reset.
		for (int i = 0; i < shooterBullet.transform.childCount; i++)
		{
			shooterBulletChild[i] = shooterBullet.transform.GetChild(i);
			shooterBulletAnim[i] = shooterBulletChild[i].GetComponent<Animator>();
			shooterBulletAnim[i].enabled = false;
		}



		midground1Child = new Transform[midground1.transform.childCount];
		midground1Renderer = new SpriteRenderer [midground1.transform.childCount];

		for (int i = 0; i < midground1.transform.childCount; i++)
		{
			midground1Child[i] = midground1.transform.GetChild(i);
			midground1Renderer[i] = midground1Child[i].GetComponent<SpriteRenderer>();
		}


		foregroundChild = new Transform[foreground.transform.childCount];
		foregroundRenderer = new SpriteRenderer [foreground.transform.childCount];

		for (int i = 0; i < foreground.transform.childCount; i++)
		{
			foregroundChild[i] = foreground.transform.GetChild(i);
			foregroundRenderer[i] = foregroundChild[i].GetComponent<SpriteRenderer>();
		}



		//random distruber channel assigning

		potatoRigid = potato.transform.GetComponent<Rigidbody2D>();

		//asset for mystery box 
		boxAnimator = mysteryBox.transform.GetComponent<Animator>(); 



	}
	
	// Update is called once per frame
	void Update () {

		if (potato_script.gameStarted)
		{
			transitionTimer -= Time.deltaTime;
		}


		if (potato_script.showNinjaText)
		{
			ninjaText.text = Mathf.RoundToInt(transitionTimer).ToString();
		}



		//moving bg repositions here

		if (potato_script.moveBackground)
		{
			for (int i = 0; i < transform.childCount; i++)
			{				
				layers[i].Translate (Vector2.left * parameters_script.bulletStartSpeed2 * parameters_script.backgroundSpeedScale * Time.deltaTime);
			}


			 //repositioning the background, whenever it hits the left x world dimen checking, it would be moved to another end
			//with background being invisible, because it would be at the right most

			if (layers[leftIndex].position.x + worldScreenWidth * parameters_script.backgroundWidthScale * 0.8f <= screenLeftX)
			{
				layers[leftIndex].position = layers[rightIndex].position + new Vector3 (worldScreenWidth * parameters_script.backgroundWidthScale, 0f, 0f);
				//the worldScreenWidth * parameters_script.backgroundWidthScale * 0.8f is for the decay time to budge
				//between taking background to the end of the screen, and having it popping out with its edge visible


				//updating the index for left and right background
				rightIndex = leftIndex;
				leftIndex++;

				if (leftIndex > transform.childCount - 1 )
				{
					leftIndex = 0;
				}
			}
		}



		// Once the countdown runs out it restarts at a fixed 20 seconds rather than the starting
		// value from parameters_script. The round reset below only runs if no shield pass is in
		// progress and the game is not over.
		if (transitionTimer <= 0f)
		{
			//setting down bg transition text here
			potato_script.showNinjaText = false;
			transitionTimer = 20f;
			ninjaText.text = string.Empty;
			/// i wanna do this, since it would reset the int value transitionTimer attained earlier in the calculation with a broken fraction from first go
			/// and after it assembled with the value it counts downs 



			if (!movebgShield && !potato_script.gameOver) 
			{
				/// when it is not true that movebgshield, this directly refers to using else if clause or putting
				/// another if with the condition in front, both approach yielded same result, the sprite for both prof old and new alike for the bgshield
				/// did not become active at the same time when the timeransition went below 0 for each round
				/// 

				//before new round, set movebullets, falling fire and circlem square game object to false
				//for when background is there, they all interchange with their respective player

				potato_script.moveRing = false;
				potato_script.moveBullets = false;
				potato_script.moveFallingFire = false;
				potato_script.moveCircleSquare = false;


				//when actual bg come starting to play, setting for round counter increament and speed up factor increament


				roundCounter ++;


				// After totalRounds rounds the counter wraps to 0 and speedUpFactor grows by 0.2,
				// capped at 1.
				if (roundCounter >= parameters_script.totalRounds)
				{
					roundCounter = 0;
					speedUpFactor += 0.2f;


					if (speedUpFactor > 1f)
					{
						speedUpFactor = 1f;
					}
				}




				//repositioning all its sprs objects before bg come up, so things are bo messed up

				//ringFront, reposition back, reset timer, FIRST sequence
				for (int i = 0; i < ringFront.transform.childCount; i++)
				{	
					ringFrontChild[i].position = new Vector3 (bulletResetPos, parameters_script.groundY + parameters_script.ringYOffset, parameters_script.ringFrontZ);
					ringBackChild[i].position = new Vector3 (ringFrontChild[i].position.x, ringFrontChild[i].position.y, parameters_script.ringBackZ);
					ringFront_script.ringfrontMoveTimer[i] = 0f;
				}

				ringFront_script.ringfrontCounter = 0;


				//bullets, reposition back, reset timer, SECOND sequence
				for (int i = 0; i < bullets.transform.childCount; i++)
				{	
					bulletChild[i].position = new Vector3 (bulletResetPos, parameters_script.midplatY + 1f, bulletChild[i].position.z);
					bullet_script.bulletTimer[i] = 0f;
				}


				//falling fire, reposition back, reset timer, THIRD sequence
				for (int i = 0; i < fallingFire.transform.childCount; i++)
				{	
					fallingFireChild[i].position = new Vector3 (0f, fallingFire_script.fallingFireResetPos, fallingFireChild[i].position.z);
					fallingFire_script.fireMoveTimer[i] = 0f;
				}



				//reset spawn timer for all the involved event above, i dont need the counter because i would wait when all of them
				//are igher than 3, thus removed everything behind

				bullet_script.bulletCounter = 0;
				bullet_script.bulletSpawnTimer = .5f;
				ringFront_script.ringfrontSpawnTimer = .5f;
				fallingFire_script.fireSpawnTimer = .5f;


				//prepping circle square fire before start ( inactive the middle one and setting square back )

				for (int i = 0; i < circleFire.transform.childCount; i++)
				{
					circleFireChild[i].position = new Vector3 (0, 4f, circleFireChild[i].position.z); 
					// Each circle and square body is made kinematic and its velocity cleared so it
					// stays at its reset height until it is released again.
					circleFireRigid[i].isKinematic = true;
					circleFireRigid[i].velocity = new Vector3 (0f, 0f, 0f);
					circleSquare_script.circleMoveTimer[i] = 0;
				}

				for (int i = 0; i < squareFire.transform.childCount; i++)
				{
					squareFireChild[i].position = new Vector3 (0, -4f, squareFireChild[i].position.z); 
					squareFireRigid[i].isKinematic = true;
					squareFireRigid[i].velocity = new Vector3 (0f, 0f, 0f);
					circleSquare_script.squareMoveTimer[i] = 0;
				}

				circleSquare_script.squareCounter = 0;
				circleSquare_script.circleCounter = 0;
				circleSquare_script.spawnTimer = 0.5f;



				//setting up fire shooter as they are called fire shooter, shooting fire in a linear fashion between 1 cycle of landscape

				fireShooterChild[0].position = new Vector3 (5f, 2f, parameters_script.bulletZ);
				fireShooterRightChild[0].position = new Vector3 (fireShooterChild[0].position.x + 1f, 2f, parameters_script.bulletZ);
				fireShooterLeftChild[0].position = new Vector3 (fireShooterChild[0].position.x - 1f, 2f, parameters_script.bulletZ);

				for (int i = 1; i < fireShooter.transform.childCount; i++)
				{
					fireShooterChild[i].position = new Vector3 (fireShooterChild[i - 1].position.x + 4f, 2f, parameters_script.bulletZ);
					fireShooterRightChild[i].position = new Vector3 (fireShooterChild[i].position.x + 1f, 2f, parameters_script.bulletZ);
					fireShooterLeftChild[i].position = new Vector3 (fireShooterChild[i].position.x - 1f, 2f, parameters_script.bulletZ);
				}


				//update the right index for checking the last fireshooter to align the mystery box
				//similar logic to the background script, since mystery box is a sprite renderer brought behind enemies

				potato_script.fireShooterRightIndex = fireShooter.transform.childCount - 1;
				mysteryBox.transform.position = new Vector3 (fireShooterChild[fireShooter.transform.childCount - 1].position.x + 1.5f, -1f, parameters_script.potatoZ + 0.1f);

				mysteryBox_script.randomPrize = 100;
				boxAnimator.Play("box_closed");



				//reset all shooter bullet position behind so when bg starting to move will not be issue
				//setting the deactive bullets child only after a cycle, as its coden to be after it since i resettig position inside active state
				//every boolean in it covered in the condition below this codens

				for (int i = 0; i < shooterBullet.transform.childCount; i++)
				{
					shooterBulletChild[i].position = new Vector3 (5f, 2f, parameters_script.bulletZ + 0.01f );
					shooterBulletAnim[i].enabled = false;

				}


				// The shooter bullets are split into three equal thirds, one starting index for
				// each spawn channel. For example, 9 children give starting indices 0, 3 and 6.
				potato_script.shooterBulletCounter[0] = 0;
				potato_script.shooterBulletCounter[1] = shooterBullet.transform.childCount / 3;
				potato_script.shooterBulletCounter[2] = shooterBullet.transform.childCount * 2/3;

				for (int i = 0; i < 3; i++)
				{
					potato_script.shooterBulletSpawnTimer[i] = 0.5f;
				}

				// Moves the shield back to its off-screen start and begins its pass. It is the
				// shield's own movement that triggers the sprite swap.
				backgroundShield.transform.position = new Vector3 (screenRightX + 2f + worldScreenWidth * parameters_script.shieldWidthScale / 2f, layers[rightIndex].position.y, parameters_script.backgroundZ - 1.5f);
				movebgShield = true;



			}
		}




		//BOTH BELOW would not work when the game was started playing withou BG, will need more commanding
		//but will take back to its origin when it move without 

		if (movebgShield)
		{
			// The shield keeps moving until its right edge, plus a 2-unit margin, has passed the
			// left screen edge. Game over also ends the pass.
			if (backgroundShield.transform.position.x + worldScreenWidth * parameters_script.shieldWidthScale / 2f + 2f > screenLeftX && !potato_script.gameOver)
			{
				// The shield moves at the bullets' scroll speed, so changing scrollSpeed in
				// bullet_script also changes how fast the shield crosses.
				backgroundShield.transform.Translate (Vector2.left * bullet_script.scrollSpeed * parameters_script.shieldSpeedScale * Time.deltaTime);
				/// i used the scroll speed of the bullet so the things will be in easier rythym
				/// since the speed would be tempered with less code
				/// take note; becareful so that the bullet script would not be effected
				/// 

				if (backgroundShield.transform.position.x - parameters_script.shieldWidthScale * worldScreenWidth/2f <= screenLeftX && !hasTriggeredBg)
				{
					hasTriggeredBg = true;

					shuffleCount ++;


					// When shuffleCount reaches totalRounds, every pastRound slot is zeroed and
					// the count starts again. Stage numbers start at 1, so a zero slot never
					// blocks a roll.
					if (shuffleCount >= parameters_script.totalRounds)
					{
						for (int i = 0; i < parameters_script.totalRounds; i++)
						{
							pastRound[i] = 0;
						}
						shuffleCount = 0;
					}


					// Before seven picks have been made, roll a stage from 1 to 7 (Random.Range
					// with ints excludes the upper bound) until it matches none of the first seven
					// pastRound slots. Once seven picks have been recorded, stage 8 is forced
					// instead.
					if ( shuffleCount < 7)
					{

						do {

							randoRnd = UnityEngine.Random.Range (1,8);

						}
						while (randoRnd == pastRound[0] || randoRnd == pastRound[1] || randoRnd == pastRound[2] || randoRnd == pastRound[3]	||  randoRnd == pastRound[4] || randoRnd == pastRound[5] || randoRnd == pastRound[6]);
					}


					else 
					{
						randoRnd = 8;
					}
					
					//hard code the past rounds values
					pastRound[shuffleCount] = randoRnd;


					//i wanna update other script that the sprites had changed, since vars are not static
					potato_script.roundNumber = randoRnd;


					//hardcode every sprite that chosen from 1 to max of 8

					if (potato_script.roundNumber == 1)  
					{
						for (int i = 0; i < transform.childCount; i++)
						{
							layersRenderer[i].sprite = background1;
						}

						for (int i = 0; i < midground1.transform.childCount; i++)
						{
							midground1Renderer[i].sprite = midground1_1;
						}

						for (int i = 0; i < foreground.transform.childCount; i++)
						{
							foregroundRenderer[i].sprite = foreground1;
						}

						// Every stage sets each of these switches explicitly so that nothing from
						// the previous stage carries over.
						groundCollider.enabled = false;
						railwayRenderer.enabled = false;
						railwaySpriteRenderer.enabled = false;
						lavaCollider.enabled = false;

						staticBgRenderer.enabled = false;
					}


					//screen going for neutral
					else if (potato_script.roundNumber == 2)  
					{
						for (int i = 0; i < transform.childCount; i++)
						{
							layersRenderer[i].sprite = background2;
						}

						for (int i = 0; i < midground1.transform.childCount; i++)
						{
							midground1Renderer[i].sprite = midground1_2;
						}

						for (int i = 0; i < foreground.transform.childCount; i++)
						{
							foregroundRenderer[i].sprite = foreground2;
						}

						groundCollider.enabled = false;
						railwayRenderer.enabled = false;
						railwaySpriteRenderer.enabled = false;
						lavaCollider.enabled = false;

						staticBgRenderer.enabled = false;
					}


					else if (potato_script.roundNumber == 3)  
					{
						for (int i = 0; i < transform.childCount; i++)
						{
							layersRenderer[i].sprite = background3;
						}

						for (int i = 0; i < midground1.transform.childCount; i++)
						{
							midground1Renderer[i].sprite = midground1_3;
						}

						for (int i = 0; i < foreground.transform.childCount; i++)
						{
							foregroundRenderer[i].sprite = foreground3;
						}

						groundCollider.enabled = false;
						railwayRenderer.enabled = false;
						railwaySpriteRenderer.enabled = false;
						lavaCollider.enabled = true;

						staticBgRenderer.enabled = false;
					}
					

					//dead desert                        
					else if (potato_script.roundNumber == 4)  
					{
						for (int i = 0; i < transform.childCount; i++)
						{
							layersRenderer[i].sprite = background4;
						}

						for (int i = 0; i < midground1.transform.childCount; i++)
						{
							midground1Renderer[i].sprite = midground1_4;
						}

						for (int i = 0; i < foreground.transform.childCount; i++)
						{
							foregroundRenderer[i].sprite = foreground4;
						}

						groundCollider.enabled = true;
						railwayRenderer.enabled = false;
						railwaySpriteRenderer.enabled = false;
						lavaCollider.enabled = false;

						staticBgRenderer.enabled = false;
					}


					//milkyway
					else if (potato_script.roundNumber == 5)  
					{

						// This stage and stage 7 use the static background sprite and leave the
						// scrolling layers and midground sprites unchanged.
						groundCollider.enabled = false;
						lavaCollider.enabled = false;

						staticBgRenderer.sprite = background5;
						staticBgRenderer.enabled = true;
						railwayRenderer.enabled = false;
						railwaySpriteRenderer.enabled = false;


						for (int i = 0; i < foreground.transform.childCount; i++)
						{
							foregroundRenderer[i].sprite = foreground5;
						}
					}


					//railway
					else if (potato_script.roundNumber == 6)  
					{

						groundCollider.enabled = false;
						lavaCollider.enabled = false;
						staticBgRenderer.enabled = false;

						railwayRenderer.enabled = true;
						railwaySpriteRenderer.enabled = true;
						// Only this stage turns the railway animators on, and only stage 8 turns
						// them off again.
						railwayAnimator.enabled = true;
						railwaySpriteAnimator.enabled = true;


						for (int i = 0; i < transform.childCount; i++)
						{
							layersRenderer[i].sprite = background6;
						}

						for (int i = 0; i < midground1.transform.childCount; i++)
						{
							midground1Renderer[i].sprite = midground1_6;
						}

						for (int i = 0; i < foreground.transform.childCount; i++)
						{
							foregroundRenderer[i].sprite = foreground6;
						}
					}


					//lava                                   
					else if (potato_script.roundNumber == 7)  
					{

						groundCollider.enabled = false;
						lavaCollider.enabled = true;

						staticBgRenderer.sprite = background7;
						staticBgRenderer.enabled = true;
						railwayRenderer.enabled = false;
						railwaySpriteRenderer.enabled = false;


						for (int i = 0; i < foreground.transform.childCount; i++)
						{
							foregroundRenderer[i].sprite = foreground7;
						}
					}


					//final
					else if (potato_script.roundNumber == 8) 
					{

						groundCollider.enabled = false;
						lavaCollider.enabled = false;
						staticBgRenderer.enabled = false;

						railwayRenderer.enabled = false;
						railwaySpriteRenderer.enabled = false;
						railwayAnimator.enabled = false;
						railwaySpriteAnimator.enabled = false;


						for (int i = 0; i < transform.childCount; i++)
						{
							layersRenderer[i].sprite = background8;
						}

						for (int i = 0; i < midground1.transform.childCount; i++)
						{
							midground1Renderer[i].sprite = midground1_8;
						}

						for (int i = 0; i < foreground.transform.childCount; i++)
						{
							foregroundRenderer[i].sprite = foreground8;
						}
					}


				}
			}


			else
			{
				//just exit the bg show once it moved past the left edge
				movebgShield = false;
				hasTriggeredBg = false;
			}
		}

		else
		{
			movebgShield = false;
			hasTriggeredBg = false;
		}



		//spam cehck
		dummy = roundCounter;
		dummy2 = transitionTimer;
	}
}
