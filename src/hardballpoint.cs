/*
 * Spins the Player-tagged object in hard mode once the first tap arrives, and reverses the spin on
 * each tap during play. Each frame it reads the score from the Hardball component on the object
 * named Circle, and the spin gets faster as the score rises. Hardball calls stopround to halt the
 * spin on game over.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class hardballpoint : MonoBehaviour
{
   
    /// <summary>
    /// Spin direction: 0 turns by positive z degrees and 1 by negative z degrees. Any other value
    /// doesn't rotate.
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
        // Degrees are applied per frame and not scaled by Time.deltaTime, so the angular speed
        // follows the frame rate. Any exception in this block, such as Circle not being found, is
        // swallowed, and that frame simply doesn't rotate.
        try
        {
            if (StartGame)
            {
                // Speed tiers by score are 2 degrees under 10, 2.5 for 10–19, 2.6 for 20–29, 2.7
                // for 30–39 and 3 from 40 up. The ranges don't overlap, so only one tier runs per
                // frame; at a score of 25 the object turns 2.6 degrees a frame.
                if (GameObject.Find("Circle").GetComponent<Hardball>().score < 10)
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
                if (GameObject.Find("Circle").GetComponent<Hardball>().score >= 10 && GameObject.Find("Circle").GetComponent<Hardball>().score < 20)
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
                if (GameObject.Find("Circle").GetComponent<Hardball>().score >= 20 && GameObject.Find("Circle").GetComponent<Hardball>().score < 30)
                {
                    if (value == 0)
                    {
                        transform.Rotate(0, 0, 2.6f);

                    }
                    if (value == 1)
                    {
                        transform.Rotate(0, 0, -2.6f);
                    }
                }
                if (GameObject.Find("Circle").GetComponent<Hardball>().score >= 30 && GameObject.Find("Circle").GetComponent<Hardball>().score < 40)
                {
                    if (value == 0)
                    {
                        transform.Rotate(0, 0, 2.7f);

                    }
                    if (value == 1)
                    {
                        transform.Rotate(0, 0, -2.7f);
                    }
                }
                if (GameObject.Find("Circle").GetComponent<Hardball>().score >= 40)
                {
                    if (value == 0)
                    {
                        transform.Rotate(0,0,3f);

                    }
                    if (value == 1)
                    {
                        transform.Rotate(0, 0, -3f);
                    }
                }

            }
        }
        catch (System.Exception)
        {
        }

        // The flip happens 0.02 s later, so the ball script sees this tap with the old direction.
        // Every tap in play flips it, including the one that starts the game.
        if (Input.GetMouseButtonDown(0) && !GameObject.Find("Circle").GetComponent<Hardball>().GameoverCanvas.activeSelf)
        {
            if (value == 0)
            {
                Invoke("speed", 0.02f);
            }
            if (value == 1)
            {
                Invoke("Speed1", 0.02f);
            }
            // Taps are ignored while the game-over canvas is up, so only a revive lets a tap
            // resume spinning.
            StartGame = true;
        }
    }
    /// <summary>
    /// Invoked 0.02 s after a tap while value is 0, switching to negative rotation.
    /// </summary>
    public void speed()
    {
        value = 1;

    }

    /// <summary>
    /// Counterpart of speed: invoked while value is 1 and switches back to positive rotation.
    /// </summary>
    public void Speed1()
    {
        value = 0;
    }
    /// <summary>
    /// Called by Hardball on game over. value is left as it is, so the spin resumes in whatever
    /// direction the flips last set.
    /// </summary>
    public void stopround()
    {
        StartGame = false;
    }


}
