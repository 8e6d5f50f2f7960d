/*
 * Keeps a game count, starting at 1, in one instance that survives scene loads.
 */
using UnityEngine;

public class GameCounter : MonoBehaviour {

    public static GameCounter instance = null;
    private int gameCount;
    void Awake () {

        if (instance == null)
        {
            instance = this;

        }
        if (instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(this);
        gameCount = 1;
    }
	

    public void setGameCount(int a)
    {

        // Adds a to the count rather than replacing it.
        gameCount += a;
    }

    public int getGameCount()
    {
        return gameCount;
    }
    
}
