// Stands in for 2D Toolkit's sprites: a small working replacement written from this game's calls.
// Nothing is drawn; a sprite holds its colour, its sorting order and the id of the sprite it shows.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection;
	public int spriteId;

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dTiledSprite : tk2dBaseSprite
{
	public Vector2 dimensions;
}

// The sprite names that a level gives it; a sprite's id is its place in that list.
public class tk2dSpriteCollectionData
{
	public string[] spriteNames;

	public int GetSpriteIdByName(string name)
	{
		return System.Array.IndexOf(spriteNames, name);
	}
}
