/*
 * Runs a pool of ring pairs: each child of this object is a front ring, matched by index with the
 * child of ringBack at the same index. While potato_script.moveRing is set, a countdown spawns the
 * next pair in turn at the right edge. Each pair whose move timer is still positive scrolls left
 * with bullet_script.scrollSpeed and plays its run animation; when moveRing is false, every pair
 * plays idle instead. The per-ring trigger scripts zero a timer to stop their pair, and ringBack
 * needs at least as many children as this object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ringFront_script : MonoBehaviour 
{
    /// <summary>
    /// Copies of bullet_script's two scroll speeds, refreshed every frame in Update.
    /// </summary>
    public float dummy, dummy2;
    public static float bulletResetPos;
    Vector3 worldDimens;
    float worldScreenWidth;
    float worldScreenHeight;
    Transform[] ringfrontChild;
    SpriteRenderer[] ringfrontRenderer;
    Animator[] ringfrontAnimator;
    public static float ringfrontSpawnTimer;
    public static float ringfrontSpawnTimerValue;
    /// <summary>
    /// One countdown per ring index; a pair moves only while its entry is above zero, and only a
    /// spawn sets an entry positive.
    /// </summary>
    public static float[] ringfrontMoveTimer;
    float ringfrontMoveTimerValue;


    public GameObject ringBack;
    Transform[] ringbackChild;
    Animator[] ringbackAnimator;
    /// <summary>
    /// Index of the next pair to spawn; it wraps to 0 after the last child.
    /// </summary>
    public static int ringfrontCounter;

    void Start()
    {
        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));
        bulletResetPos = (worldDimens.x + 2);
        worldScreenHeight = Camera.main.orthographicSize * 2f;
        worldScreenWidth = (worldScreenHeight / Screen.height) * Screen.width;


        ringfrontCounter = 0;
        ringfrontSpawnTimerValue = 1f;
        // The first spawn comes 1 second after moveRing becomes true, because the countdown only
        // runs while moveRing is set.
        ringfrontSpawnTimer = ringfrontSpawnTimerValue;
        // Each spawned pair scrolls for up to 5 seconds, unless a trigger script zeroes its timer
        // first.
        ringfrontMoveTimerValue = 5f;

        ringfrontChild = new Transform[transform.childCount];
        ringbackChild = new Transform[transform.childCount];
        ringfrontRenderer = new SpriteRenderer[transform.childCount];
        ringfrontAnimator = new Animator[transform.childCount];
        ringbackAnimator = new Animator[transform.childCount];

        ringfrontMoveTimer = new float[transform.childCount];

        for (int i = 0; i < transform.childCount; i++)
        {

            ringfrontChild[i] = transform.GetChild(i);
            ringfrontChild[i].position = new Vector3(bulletResetPos, parameters_script.groundY + parameters_script.ringYOffset,parameters_script.ringFrontZ);
            ringfrontRenderer[i] = ringfrontChild[i].GetComponent<SpriteRenderer>();
            ringfrontAnimator[i] = ringfrontChild[i].GetComponent<Animator>();

            float circleSizeX = ringfrontRenderer[i].sprite.bounds.size.x;
            float circleSizeY = ringfrontRenderer[i].sprite.bounds.size.y;
            ringfrontChild[i].localScale = new Vector3(worldScreenWidth / circleSizeX * parameters_script.ringWidthScale, worldScreenHeight / circleSizeY * parameters_script.ringHeightScale, 1);

            ringfrontMoveTimer[i] = 0;

            ringbackChild[i] = ringBack.transform.GetChild(i);
            ringbackChild[i].position = new Vector3(ringfrontChild[i].position.x, ringfrontChild[i].position.y,parameters_script.ringFrontZ);
            ringbackAnimator[i] = ringbackChild[i].GetComponent<Animator>();

        }
    }

    void Update()
    {
        dummy = bullet_script.scrollSpeed;
        dummy2 = bullet_script.scrollSpeed2;

        if (potato_script.moveRing)
        {
            //spawn
            ringfrontSpawnTimer -= Time.deltaTime;
            if (ringfrontSpawnTimer < 0)
            {
              

                // The integer Random.Range excludes its maximum, so it yields 1, 2 or 3, and the
                // next gap is 1.2, 1.6 or 2.0 seconds.
                ringfrontSpawnTimer = 0.8f + UnityEngine.Random.Range(1, 4) * 0.4f;
                ringfrontMoveTimer[ringfrontCounter] = ringfrontMoveTimerValue;
                ringfrontChild[ringfrontCounter].position = new Vector3(bulletResetPos, parameters_script.groundY + parameters_script.ringYOffset,parameters_script.ringFrontZ);
                ringbackChild[ringfrontCounter].position = new Vector3(bulletResetPos, parameters_script.groundY + parameters_script.ringYOffset,parameters_script.ringBackZ);
                ringfrontRenderer[ringfrontCounter].enabled = true;

                ringfrontCounter += 1;
                // With 5 children the counter runs 0, 1, 2, 3, 4, 0, so a pair that is still
                // moving gets reused on the sixth spawn.
                if (ringfrontCounter >= transform.childCount)
                    ringfrontCounter = 0;
            }
     

            for (int i = 0; i < transform.childCount; i++)
            {
                // Timers of stopped pairs keep dropping below zero, which has no effect until a
                // spawn overwrites them.
                ringfrontMoveTimer[i] -= Time.deltaTime;
                if (ringfrontMoveTimer[i] > 0)
                {

                    //move
                    ringfrontChild[i].transform.Translate(Vector2.left * bullet_script.scrollSpeed * 0.9f * Time.deltaTime);
                    // Both rings get the same step, so the front and back rings stay aligned. For
                    // example, a scrollSpeed of 5 at 60 fps moves each ring 5 * 0.9 / 60 = 0.075
                    // units per frame.
                    ringbackChild[i].transform.Translate(Vector2.left * bullet_script.scrollSpeed * 0.9f * Time.deltaTime);
                   

                    //animate
                    ringfrontAnimator[i].Play("ringfront_run");
                    ringbackAnimator[i].Play("ringback_run");


                }
            }
        
        }
        else
        {
            //animate
            for (int i = 0; i < transform.childCount; i++)
            {
                ringfrontAnimator[i].Play("ringfront_idle");
                ringbackAnimator[i].Play("ringback_idle");
                
            }
        
        }
    }



}
