/*
 * Plays this tile's explosion animation once when the linked Cyclops reaches a battle phase. Tiles
 * with currentPhase3 false react to phase 2, and those with it true react to phase 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Special_Tile : MonoBehaviour
{
    public Cyclops cyclops;
    public bool currentPhase3;
    public bool exploded;

    void Start()
    {
        exploded = false;
    }
    void Update()
    {
        if(cyclops.battlePhase == 2 && !exploded && !currentPhase3)
        {
            exploded = true;
            TileExplosion();
        }
        else if(cyclops.battlePhase == 3 && !exploded && currentPhase3)
        {
            exploded = true;
            TileExplosion();
        }
    }

    /// <summary>
    /// Layer -1 with normalized time 0 restarts "Explosion" from its first frame.
    /// </summary>
    void TileExplosion()
    {
        gameObject.GetComponent<Animator>().Play("Explosion", -1, 0);
    }
}
