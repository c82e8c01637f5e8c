/*
 * Makes a sprite draggable with the mouse and turns drops into crop planting or selling. On press
 * it records the gap between the object and the pointer's world point, and stores the object's
 * position in the static setPosOnUP. On each drag frame it moves the object by that gap, matches
 * its name against a crop or sell target, and calls into selectionOfField or SellingScript when
 * the point lies inside that target's renderer bounds. On release the object snaps back to
 * setPosOnUP. Subscribers to the three events are told at press, on every drag frame and at
 * release, and ActionDownEvent also fires once in Start.
 */
using System;
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire for an object with a collider under the
/// pointer, so one is always attached.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint in both press and drag.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the pointer at press, so the object keeps the spot
    /// where it was grabbed instead of jumping its centre under the cursor.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Static, so one value is shared by every Drag instance: each Start and each press overwrites
    /// it, and any release moves its own object to whatever value was stored last.
    /// </summary>
    public static Vector2 setPosOnUP; // 끌기 전 위치 



    // 컨트롤러 끌때
    public event System.Action ActionDownEvent;
    /// <summary>
    /// Raised at the end of every OnMouseDrag call, after any planting or selling check.
    /// </summary>
    public event System.Action ActionMoveEvent;
    /// <summary>
    /// Raised after the object has been moved back to setPosOnUP.
    /// </summary>
    public event System.Action ActionUpEvent;

    void Start()
    {


        // Seeds the shared return point before any press; with several Drag objects, the one whose
        // Start runs last sets it.
        setPosOnUP = gameObject.transform.position;



        // Only handlers already subscribed when Start runs receive this startup call.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }
    void OnMouseDown()
    {



        // Example: object at (3, 1) and pointer mapping to (2, 0) in world space give an offset of
        // (1, 1), which is added back on every drag frame.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); // 오브젝트의 위치에서 마우스의 월드 좌표로 바꾼 것 빼줌
        // Remembers where the object was picked up so OnMouseUp can put it back there.
        setPosOnUP = gameObject.transform.position;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }



    }

    /// <summary>
    /// Runs on every frame while the button stays held after a press on this collider, so all
    /// checks below repeat each frame, not once per drop.
    /// </summary>
    void OnMouseDrag()
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Continuing the example: the pointer now mapping to (5, 2) places the object at (6, 3),
        // keeping the grab point under the cursor.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        this.gameObject.transform.position = curPosition; // 마우스 누르고 있을 때 offset값 더해줘 -> 오브젝트 이동



      
        // Each crop branch matches the object's exact name to one crop and its own field: wheat to
        // field1, corn to field2, rice to field3, pumpkin to feld4, sunflower to field5 and
        // cabbage to field6.
        if (gameObject.transform.name == "wheat")
        {
            // Strict comparisons against the field's world bounds: with bounds x from -2 to 2, x =
            // 2 counts as outside. The field and the selection object must be active in the scene,
            // since Find returns null for missing or inactive objects and the GetComponent call on
            // that result throws.
            if (curPosition.x > GameObject.Find("field1").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("field1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("field1").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("field1").GetComponent<Renderer>().bounds.max.y)
                        {
                            // Called on every drag frame the point stays inside field1, not just
                            // on entry; the crop object itself stays active.
                            GameObject.Find("selection").GetComponent<selectionOfField>().wheatPlacing();
                            // Sorting order -10 draws the sprite behind sprites with a higher
                            // order; nothing in this class sets it back on release.
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = -10;
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "corn")   // 옥수수
        {
            if (curPosition.x > GameObject.Find("field2").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("field2").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("field2").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("field2").GetComponent<Renderer>().bounds.max.y)
                        {
                            GameObject.Find("selection").GetComponent<selectionOfField>().cornPlanting();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = -10;
                        }
                    }
                }
            }
        }


        // Same four-sided test as the wheat branch, here against field3 and calling ricePlanting.
        if (gameObject.transform.name == "rice")  // 벼
        {
            if (curPosition.x > GameObject.Find("field3").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("field3").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("field3").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("field3").GetComponent<Renderer>().bounds.max.y)
                        {
                            GameObject.Find("selection").GetComponent<selectionOfField>().ricePlanting();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = -10;
                        }
                    }
                }
            }
        }

        // The pumpkin target is looked up under the name feld4, so the scene object must carry
        // exactly that name.
        if (gameObject.transform.name == "pumpkin")  // 호박
        {
            if (curPosition.x > GameObject.Find("feld4").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("feld4").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("feld4").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("feld4").GetComponent<Renderer>().bounds.max.y)
                        {
                            GameObject.Find("selection").GetComponent<selectionOfField>().pumpkinPlanting();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = -10;
                        }
                    }
                }
            }
        }



        // Same pattern again: field5 bounds, then sunflowerPlanting and the lowered sorting order.
        if (gameObject.transform.name == "sunflower") // 해바라기
        {
            if (curPosition.x > GameObject.Find("field5").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("field5").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("field5").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("field5").GetComponent<Renderer>().bounds.max.y)
                        {
                            GameObject.Find("selection").GetComponent<selectionOfField>().sunflowerPlanting();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = -10;
                        }
                    }
                }
            }
        }


        // Last crop branch; since each name matches at most one branch, at most one planting call
        // happens per frame.
        if (gameObject.transform.name == "cabbage")
        {
            if (curPosition.x > GameObject.Find("field6").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("field6").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("field6").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("field6").GetComponent<Renderer>().bounds.max.y)
                        {
                            GameObject.Find("selection").GetComponent<selectionOfField>().cabbagePlanting();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = -10;
                        }
                    }
                }
            }
        }





        // Each sell branch tests the same DumpRect bounds and sells its own crop. Deactivating a
        // sold object stops further drag callbacks for it, so the sale runs once per drop rather
        // than every frame; a crop that did not sell stays and goes back on release.
        if (gameObject.transform.name == "WheatSell")
        {
            // Selling needs an active DumpRect renderer and an active SellingScene object carrying
            // SellingScript.
            if (curPosition.x > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.y)
                        {
                            // The sale method runs on every drag frame the point is inside
                            // DumpRect, so a false result leads to another call on the next frame.
                            if (GameObject.Find("SellingScene").GetComponent<SellingScript>().WheatSold())
                                gameObject.SetActive(false);
                        }
                    }
                }
            }
        }


        if (gameObject.transform.name == "CornSell")
        {
            if (curPosition.x > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (GameObject.Find("SellingScene").GetComponent<SellingScript>().CornSold())
                                gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "RiceSell")
        {
            if (curPosition.x > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (GameObject.Find("SellingScene").GetComponent<SellingScript>().RiceSold())
                                gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "SunFlowerSell")
        {
            if (curPosition.x > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (GameObject.Find("SellingScene").GetComponent<SellingScript>().SunFlowerSold())
                                gameObject.SetActive(false);
                        }
                    }
                }
            }
        }


        if (gameObject.transform.name == "PumpkinSell")
        {
            if (curPosition.x > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (GameObject.Find("SellingScene").GetComponent<SellingScript>().PumpkinSold())
                                gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "CabbageSell")
        {
            if (curPosition.x > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("DumpRect").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (GameObject.Find("SellingScene").GetComponent<SellingScript>().CabbageSold())
                                gameObject.SetActive(false);
                        }
                    }
                }
            }
        }


        // Fires after the move and all name checks, so handlers see the updated position.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

    }
    void OnMouseUp() //마우스 놀 때 
    {
        // Only restores visibility; nothing in this class hides the cursor.
        Cursor.visible = true;
        // A drop never leaves the object where it was released: crops placed on a field still
        // return here.
        gameObject.transform.position = setPosOnUP;

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
