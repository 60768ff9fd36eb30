/*
 * Spins its object about the z axis while StartGame is set. The speed rises with the score of the
 * ball component on the object named "Circle": 2 degrees per frame below 10, one more per band of
 * ten, and 6 at 40 or more. value picks the direction, 0 positive and 1 negative. Each tap while
 * the game-over canvas is hidden starts the spin and flips the direction 0.02 s later. stopround
 * halts the spin until the next tap.
 */
using UnityEngine;

public class ballpointscript : MonoBehaviour {
    /// <summary>
    /// Only 0 and 1 rotate; any other value leaves the object still.
    /// </summary>
    public int value;
    public bool StartGame;
    public int count;
    void Start()
    {
        
    }

    void Update()
    {
        // Angles are applied per frame, not scaled by Time.deltaTime, so degrees per second follow
        // the frame rate. Example: score 15 gives 3 degrees per frame.
        if (StartGame)
        {
            if (GameObject.Find("Circle").GetComponent<ball>().score < 10)
            {
                if (value == 0)
                {
                    transform.Rotate(0.0f, 0.0f, 2f);
                }
                if (value == 1)
                {
                    transform.Rotate(0.0f, 0.0f,  -2f);
                }
            }
            if (GameObject.Find("Circle").GetComponent<ball>().score >= 10 && GameObject.Find("Circle").GetComponent<ball>().score < 20)
            {
                if (value == 0)
                {
                    transform.Rotate(0.0f, 0.0f, 3f);
                }
                if (value == 1)
                {
                    transform.Rotate(0.0f, 0.0f, -3f);
                }
            }
            if (GameObject.Find("Circle").GetComponent<ball>().score >= 20 && GameObject.Find("Circle").GetComponent<ball>().score < 30)
            {
                if (value == 0)
                {
                    transform.Rotate(0.0f, 0.0f, 4f);
                }
                if (value == 1)
                {
                    transform.Rotate(0.0f, 0.0f,  -4 );
                }
            }
            if (GameObject.Find("Circle").GetComponent<ball>().score >= 30 && GameObject.Find("Circle").GetComponent<ball>().score < 40)
            {
                if (value == 0)
                {
                    transform.Rotate(0.0f, 0.0f, 5f);
                }
                if (value == 1)
                {
                    transform.Rotate(0.0f, 0.0f,  -5f);
                }
            }
            if (GameObject.Find("Circle").GetComponent<ball>().score >= 40)
            {
                if (value == 0)
                {
                    transform.Rotate(0.0f, 0.0f, 6f);
                }
                if (value == 1)
                {
                    transform.Rotate(0.0f, 0.0f, -6f);
                }
            }
        
        }



        if (Input.GetMouseButtonDown(0) && !GameObject.Find("Circle").GetComponent<ball>().GameoverCanvas.activeSelf)
        {
            
            if (value == 0)
            {
                // The flip is delayed, so the object keeps turning the old way briefly. Example:
                // with value 0 it keeps +2 for about 0.02 s, then speed sets value to 1.
                Invoke("speed",0.02f);
            }
            if (value == 1)
            {
                Invoke("Speed1", 0.02f);
            }
            StartGame = true;
        }

       

    }



    public void speed()
    {
        value = 1;
    }

    public void Speed1()
    {
        value = 0;
    }

    public void stopround()
    {
        StartGame = false;
    }



}
