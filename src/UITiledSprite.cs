/*
 * Sliced sprite variant that reports its sprite type as tiled.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
    public override UISprite.Type type { get { return UISprite.Type.Tiled; } }
}
