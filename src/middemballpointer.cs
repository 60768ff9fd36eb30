/*
 * Spins the Player-tagged object in medium mode after the first tap and flips the spin direction
 * 0.02 s after each later tap, unless the game-over canvas is active. Each frame it reads the
 * score from the middemball component on Circle and chooses a per-frame angle from that score.
 * middemball stops the spin through stopround on game over.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class middemballpointer : MonoBehaviour
{
    /// <summary>
    /// 0 rotates by positive z degrees and 1 by negative; other values don't rotate.
    /// </summary>
    public int value;
    public bool StartGame;
    public int count;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rotation is per frame, not per second. Exceptions such as a missing Circle are
        // swallowed, so that frame skips rotation.
        try
        {
            if (StartGame)
            {
                // Speed tiers are 2 degrees under a score of 10, 2.5 for 10–19, 3 for 20–29, 3.5
                // for 30–39 and 4 from 40 up. At a score of 35 the object turns 3.5 degrees each
                // frame.
                if (GameObject.Find("Circle").GetComponent<middemball>().score < 10)
                {
                    if (value == 0)
                    {
                        transform.Rotate(0, 0, 2);

                    }
                    if (value == 1)
                    {
                        transform.Rotate(0, 0, -2);
                    }
                }
                if (GameObject.Find("Circle").GetComponent<middemball>().score >= 10 && GameObject.Find("Circle").GetComponent<middemball>().score < 20)
                {
                    if (value == 0)
                    {
                        transform.Rotate(0, 0, 2.5f);

                    }
                    if (value == 1)
                    {
                        transform.Rotate(0, 0, -2.5f);
                    }
                }
                if (GameObject.Find("Circle").GetComponent<middemball>().score >= 20 && GameObject.Find("Circle").GetComponent<middemball>().score < 30)
                {
                    if (value == 0)
                    {
                        transform.Rotate(0, 0, 3f);

                    }
                    if (value == 1)
                    {
                        transform.Rotate(0, 0, -3f);
                    }
                }
                if (GameObject.Find("Circle").GetComponent<middemball>().score >= 30 && GameObject.Find("Circle").GetComponent<middemball>().score < 40)
                {
                    if (value == 0)
                    {
                        transform.Rotate(0, 0, 3.5f);

                    }
                    if (value == 1)
                    {
                        transform.Rotate(0, 0, -3.5f);
                    }
                }
                
                if (GameObject.Find("Circle").GetComponent<middemball>().score >= 40)
                {
                    if (value == 0)
                    {
                        transform.Rotate(0, 0, 4f);

                    }
                    if (value == 1)
                    {
                        transform.Rotate(0, 0, -4f);
                    }
                }



            }
        }
        catch (System.Exception)
        {
        }
        // The delayed flip lets middemball read this tap before the direction changes; each tap in
        // play, including the first one, sets StartGame.
        if (Input.GetMouseButtonDown(0) && !GameObject.Find("Circle").GetComponent<middemball>().GameoverCanvas.activeSelf)
        {
            if (value == 0)
            {
                Invoke("speed", 0.02f);
            }
            if (value == 1)
            {
                Invoke("Speed1", 0.02f);
            }
            StartGame = true;
        }
    }
    /// <summary>
    /// Switches to negative rotation; invoked after a tap while value is 0.
    /// </summary>
    public void speed()
    {
        value = 1;

    }

    /// <summary>
    /// Switches back to positive rotation; invoked after a tap while value is 1.
    /// </summary>
    public void Speed1()
    {
        value = 0;
    }
    /// <summary>
    /// Called by middemball on game over; the direction in value is kept.
    /// </summary>
    public void stopround()
    {
        StartGame = false;
    }


}
