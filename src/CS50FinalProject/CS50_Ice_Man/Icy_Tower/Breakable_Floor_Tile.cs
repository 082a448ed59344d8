/*
 * Makes a floor tile crumble once something lands on it. Each frame, until it has cracked, it
 * casts three short downward rays just above its top against rayLayerMask. On the first hit it
 * starts the crack animation and schedules the break animation 1.5 seconds later.
 */
using UnityEngine;

public class Breakable_Floor_Tile : MonoBehaviour
{
    /// <summary>
    /// Nothing in this class clears it, so once it is true the rays stop and the crack sequence
    /// runs at most once.
    /// </summary>
    public bool cracked;
    public LayerMask rayLayerMask;

    void Update()
    {
        if (gameObject.activeInHierarchy && cracked == false)
        {
            Debug.DrawRay(new Vector3(gameObject.transform.position.x - 0.073f, gameObject.transform.position.y + 0.11f, gameObject.transform.position.z), new Vector2(0, -0.04f), Color.yellow);
            Debug.DrawRay(new Vector3(gameObject.transform.position.x + 0.073f, gameObject.transform.position.y + 0.11f, gameObject.transform.position.z), new Vector2(0, -0.04f), Color.yellow);
            Debug.DrawRay(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.11f, gameObject.transform.position.z), new Vector2(0, -0.04f), Color.yellow);

            // Rays start at x −0.073, x and x +0.073 at height y +0.11 and reach 0.04 down to y
            // +0.07, covering the tile's width; the DrawRay calls above draw the same segments.
            if (Physics2D.Raycast(new Vector2(gameObject.transform.position.x - 0.073f, gameObject.transform.position.y + 0.11f), new Vector2(0, -0.04f), 0.04f, rayLayerMask) ||
                Physics2D.Raycast(new Vector2(gameObject.transform.position.x + 0.073f, gameObject.transform.position.y + 0.11f), new Vector2(0, -0.04f), 0.04f, rayLayerMask) ||
                Physics2D.Raycast(new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 0.11f), new Vector2(0, -0.04f), 0.04f, rayLayerMask))
            {
                cracked = true;
                gameObject.GetComponent<Animator>().SetBool("Crack", true);
                Invoke("BreakTile", 1.5f);
            }
        }
    }

    void BreakTile()
    {
        gameObject.GetComponent<Animator>().SetBool("Break", true);
    }

    void SetOff()
    {
        gameObject.SetActive(false);
    }
}
