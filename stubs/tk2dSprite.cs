// Stand-in for 2D Toolkit's sprite component (tk2dSprite): the sprite id and sorting order the game sets.
using UnityEngine;

public class tk2dSprite : Component
{
    public int spriteId;
    public int SortingOrder;

    public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}
