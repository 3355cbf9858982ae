/*
 * Shows exactly one of ten assigned GameObjects, chosen by
 * GameManagerS.gameManagerS.currentThotID. Start first makes thot1 the only active object, then
 * calls SwitchThot. SwitchThot reads the shared ID and, for each value from 1 through 10,
 * activates the matching object and deactivates the other nine. For an ID outside 1–10 no branch
 * matches, so whatever was active before stays active. Start sets every one of the ten fields, so
 * all ten must be assigned in the Inspector; any missing reference throws there.
 */
using UnityEngine;

public class CharacterSwitch : MonoBehaviour
{
    /// <summary>
    /// The ten objects are matched by suffix: thotN is the one shown when currentThotID equals N.
    /// </summary>
    public GameObject thot1;
    public GameObject thot2;
    public GameObject thot3;
    public GameObject thot4;
    public GameObject thot5;
    public GameObject thot6;
    public GameObject thot7;
    public GameObject thot8;
    public GameObject thot9;
    public GameObject thot10;
    // Start is called before the first frame update
    void Start()
    { 
        // Sets a known state before SwitchThot runs, so an ID outside 1–10 leaves thot1 showing
        // rather than whatever the scene had active.
        thot1.gameObject.SetActive(true);
        thot2.gameObject.SetActive(false);
        thot3.gameObject.SetActive(false);
        thot4.gameObject.SetActive(false);
        thot5.gameObject.SetActive(false);
        thot6.gameObject.SetActive(false);
        thot7.gameObject.SetActive(false);
        thot8.gameObject.SetActive(false);
        thot9.gameObject.SetActive(false);
        thot10.gameObject.SetActive(false);
        // Start needs GameManagerS.gameManagerS to be set already; if that static is null, reading
        // currentThotID in SwitchThot throws a NullReferenceException.
        SwitchThot();
    }

    public void SwitchThot()
    {
        // The ID is read fresh on every call, so calling SwitchThot again after the ID changes
        // updates which object is shown.
        int thotID = GameManagerS.gameManagerS.currentThotID;

        // Each branch writes all ten objects, so the result does not depend on what was active
        // before. For example, ID 3 shows thot3 and hides the other nine. The order of SetActive
        // calls differs between branches, but the final active set is the same.
        if (thotID == 1)
        {
            thot2.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(false);
            thot5.SetActive(false);
            thot1.SetActive(true);
            thot6.SetActive(false);
            thot7.SetActive(false);
            thot8.SetActive(false);
            thot9.SetActive(false);
            thot10.SetActive(false);        }
        else if(thotID == 2)
        {
            thot2.SetActive(true);
            thot1.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(false);
            thot5.SetActive(false);
            thot6.SetActive(false);
            thot7.SetActive(false);
            thot8.SetActive(false);
            thot9.SetActive(false);
            thot10.SetActive(false);        }
        else if(thotID == 3)
        {
            thot2.SetActive(false);
            thot1.SetActive(false);
            thot3.SetActive(true);
            thot4.SetActive(false);
            thot5.SetActive(false);
            thot6.SetActive(false);
            thot7.SetActive(false);
            thot8.SetActive(false);
            thot9.SetActive(false);
            thot10.SetActive(false);        }
        else if (thotID == 4)
        {
            thot2.SetActive(false);
            thot1.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(true);
            thot5.SetActive(false);
            thot6.SetActive(false);
            thot7.SetActive(false);
            thot8.SetActive(false);
            thot9.SetActive(false);
            thot10.SetActive(false);        }
        else if (thotID == 5)
        {
            thot2.SetActive(false);
            thot1.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(false);
            thot5.SetActive(true);
            thot6.SetActive(false);
            thot7.SetActive(false);
            thot8.SetActive(false);
            thot9.SetActive(false);
            thot10.SetActive(false);        }
        else if (thotID == 6)
        {
            thot2.SetActive(false);
            thot1.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(false);
            thot5.SetActive(false);
            thot6.SetActive(true);
            thot7.SetActive(false);
            thot8.SetActive(false);
            thot9.SetActive(false);
            thot10.SetActive(false);        }
        else if (thotID == 7)
        {
            thot2.SetActive(false);
            thot1.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(false);
            thot5.SetActive(false);
            thot6.SetActive(false);
            thot7.SetActive(true);
            thot8.SetActive(false);
            thot9.SetActive(false);
            thot10.SetActive(false);        }
        else if (thotID == 8)
        {
            thot2.SetActive(false);
            thot1.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(false);
            thot5.SetActive(false);
            thot6.SetActive(false);
            thot7.SetActive(false);
            thot8.SetActive(true);
            thot9.SetActive(false);
            thot10.SetActive(false);        }
        else if (thotID == 9)
        {
            thot2.SetActive(false);
            thot1.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(false);
            thot5.SetActive(false);
            thot6.SetActive(false);
            thot7.SetActive(false);
            thot8.SetActive(false);
            thot9.SetActive(true);
            thot10.SetActive(false);        }
        else if (thotID == 10)
        {
            thot2.SetActive(false);
            thot1.SetActive(false);
            thot3.SetActive(false);
            thot4.SetActive(false);
            thot5.SetActive(false);
            thot6.SetActive(false);
            thot7.SetActive(false);
            thot8.SetActive(false);
            thot9.SetActive(false);
            thot10.SetActive(true);        }
    }
}
