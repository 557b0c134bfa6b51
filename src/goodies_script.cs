/*
 * Declares shared state for goodies: a reset height, a counter and spawn and move timers as
 * statics, plus per-child transforms, renderers and colliders and a logo object. The class has no
 * methods, so nothing in it fills or reads these fields.
 */
using UnityEngine;

public class goodies_script : MonoBehaviour
{
    public static float goodiesResetPos;

    public GameObject goodiesLogo;
    private SpriteRenderer goodiesLogoRenderer;

    private Transform[] goodiesChild;
    private SpriteRenderer[] goodiesRenderer;
    private CircleCollider2D[] goodiesCollider;

        
    public static int goodiesCounter;
    public static float goodiesSpawnTimer;
    public static float goodiesSpawnTimerValue;

    public static float[] goodiesMoveTimer;
    private float goodiesMoveTimerValue;

    private Vector3 worldDimens;

    private float worldScreenWidth, worldScreenHeight;
}
