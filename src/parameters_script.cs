using UnityEngine;

/// <summary>
/// Shared tuning values read statically by other scripts; editing them changes every scene.
/// </summary>
public class parameters_script : MonoBehaviour
{

    ///scaling background horizontally= multiple of vertical scaling
    public static float backgroundWidthScale = 2.0f;
    /// <summary>
    /// Scales are shares of the screen size: width 2.0 makes each background tile twice the screen
    /// width.
    /// </summary>
    public static float backgroundHeightScale = 0.6f;

    //scaling for protective bubble - because the GameObject has 2 parts: a child and a parent
    public static float shieldWidthScale = 1.2f;

    //relative speed of background
    public static float shieldSpeedScale = 4.0f;       
    /// <summary>
    /// Speeds are multipliers of a base speed; lower values move slower and look further away.
    /// </summary>
    public static float backgroundSpeedScale = 0.25f;
    public static float midground1SpeedScale = 0.50f;    
    public static float foregroundSpeedScale = 0.75f;       

    //zValue for background layer
    public static float backgroundZ;
    /// <summary>
    /// A more negative z is drawn closer to the camera; the player at -2 sits in front of the
    /// ground at -1.4 and the platforms at -1.
    /// </summary>
    public static float foregroundZ = -1.0f;

    // X anchor and height and width scaling for potato jumpy boi
    public static float potatoPlatformYOffset = 0.45f;         
    public static float potatoX = -1.5f;       
    public static float potatoZ = -2.0f;       
    public static float potatoWidthScale = 0.35f;
    public static float potatoHeightScale = 0.21f;

    // X anchor and height and width scaling for bullets
    public static float bulletZ = -1.5f;
    public static float bulletWidthScale = 0.12f;
    public static float bulletHeightScale = 0.08f;

    //This parameter is added to accommodate the fact that the box collider for
    //rings overlaps the boundary. We need a positive value to shift it upwards
    public static float bulletPlatformYOffset = 0.45f;     

    // Z values of rings and falling fires; height and width scaling
    public static float ringFrontZ = -2.1f;  
    public static float ringBackZ = -1.9f;   
    public static float ringWidthScale = 0.35f;
    public static float ringHeightScale = 0.15f;
    public static float fallingFireWidthScale = 0.12f;
    public static float fallingFireHeightScale = 0.12f;

    // Distance of the rings from the mid platform; In DingDong, ring position depends on exact position of fireballs
    public static float ringYOffset = 1.7f;

    public static float bulletStartSpeed = 4f;
    /// <summary>
    /// Used as the base scroll speed by midground1 (2.0 × 0.5 = 1 unit per second).
    /// </summary>
    public static float bulletStartSpeed2 = 2.0f;
    public static float bulletSpawnTimerValue = 4.0f;
    public static float bulletSpawnTimerValue2 = 2.0f;
    public static float shapeSpawnTimerValue = 1.0f;

    //ANGGAP WIDTH = HEIGHT = 2.5
    public static float circleWidthScale = 0.05f;
    public static float circleHeightScale = 0.03f;

    //ANGGAP WIDTH = HEIGHT = 6
    public static float squareWidthScale = 0.05f;
    public static float squareHeightScale = 0.03f;

    //NEW GOODIES STUFF - bacon, milk, gold coin, opera etc
    public static float goodiesZ = -1.5f;
    public static float goodiesWidthScale = 0.08f;
    public static float goodiesHeightScale = 0.07f;

    // Y positions of mid and top platforms; Z fo platforms and platform height scaling
    public static float midplatY = -0.75f;          
    public static float topplatY = 0.75f;           
    public static float platformZ = -1.0f;
    public static float platformHeightScale = 0.03f;

    // Z, Y values of ground and ground scale
    // Also Y value of railway
    public static float groundZ = -1.4f;
    public static float groundY = -2.0f;
    public static float groundHeightScale = 0.2f;
    public static float lavaY = -2.75f;
    public static float railwayY = -2.0f;
    public static float railwaySpriteY = -1.5f;


    // Top and bottom boundary of falling fire animation; and number of rounds, and speed up factor
    public static float round2Top = 2.0f;       
    public static float round2Bot = -2.0f;    
    /// <summary>
    /// Used with speedUpFactor for the per-round speed-up; the rule applying it is in other
    /// scripts.
    /// </summary>
    public static int totalRounds = 8; 
    public static float speedUpFactor = 0.2f;

    // Just our idea of time of transition from one round to another. Can also implement it as a distance
    public static float transitionTimer = 20.0f;
    public static float transitionTimerNinja = 20.0f;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
