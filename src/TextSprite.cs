/*
 * Builds a line of bitmap text by instantiating one glyph prefab per character as a child of this
 * object. Each character gets an atlas cell and an advance width from a lookup table for the
 * chosen font. Glyphs are laid out from the origin to the right, or to the left when AlignRight is
 * set, and Center and Scale are applied afterwards. initialize does all the work, so Text,
 * fontType and the flags must be set before it is called. It adds new children and appends to
 * letterTransforms, and it leaves letters from earlier calls in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class TextSprite : MonoBehaviour {

	public string Text = "Testing";
	/// <summary>
	/// Becomes a uniform localScale at the end of initialize, so letter widths and offsets are
	/// given in unscaled units.
	/// </summary>
	public float Scale = 1f;
	
	/// <summary>
	/// Glyph transforms in creation order, which runs from the last character to the first when
	/// AlignRight is set.
	/// </summary>
	public List<Transform> letterTransforms = new List<Transform>();
	
	/// <summary>
	/// Shifts every glyph by half the total advance so the run is centred on the origin, whichever
	/// direction it was laid out in.
	/// </summary>
	public bool Center;
	public bool AlignRight;
	
	/// <summary>
	/// "yellow" selects the yellow table and prefab, and any other value, including null, falls to
	/// the default font.
	/// </summary>
	public string fontType;
	
	/// <summary>
	/// The running pen position, equal to the sum of advance widths so far, and negative when
	/// right-aligned.
	/// </summary>
	private float xOffset;
	
	void Awake () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void initialize()
	{
		// Reset so that each layout starts at this object's origin.
		xOffset = 0;
		
		int index = 0;
		
		if(AlignRight)
		{
			// Right alignment walks the string backwards so each glyph can be placed to the left
			// of the previous one. With an empty Text the index is -1 here, so no letters are
			// made.
			index = Text.Length - 1;
		}
		
		// This single condition serves both directions and stops when the index leaves the range 0
		// to Length - 1.
		while(index < Text.Length && index >= 0)
		{
			int uvIndexX = 0;
			int uvIndexY = 0;
			
			float letterWidth = 0;
			
			switch(fontType)
			{
				case "yellow":
					switch(Text[index]) 
					{
						// uvIndexX runs from 0 to 7, then continues at 0 on the next uvIndexY, so
						// '9' follows '8' at cell (0,1).
						case '1': 
							uvIndexX = 0; 
							uvIndexY = 0;
							letterWidth = 32;
							break;
						case '2':
							uvIndexX = 1; 
							uvIndexY = 0;
							letterWidth = 50;
							break;
						case '3': 
							uvIndexX = 2; 
							uvIndexY = 0; 
							letterWidth = 50;
							break;
						case '4': 
							uvIndexX = 3; 
							uvIndexY = 0; 
							letterWidth = 55;
							break;
						case '5': 
							uvIndexX = 4; 
							uvIndexY = 0; 
							letterWidth = 51;
							break;
						case '6': 
							uvIndexX = 5; 
							uvIndexY = 0; 
							letterWidth = 50;
							break;
						case '7': 
							uvIndexX = 6; 
							uvIndexY = 0; 
							letterWidth = 44;
							break;
						case '8': 
							uvIndexX = 7; 
							uvIndexY = 0; 
							letterWidth = 54;
							break;
						case '9': 
							uvIndexX = 0; 
							uvIndexY = 1; 
							letterWidth = 50;
							break;
						case '0': 
							uvIndexX = 1; 
							uvIndexY = 1; 
							letterWidth = 54;
							break;
						case 'x':
						case 'X':
							uvIndexX = 1;
							uvIndexY = 4;
							letterWidth = 54;
							break;
						case '.':
							uvIndexX = 5;
							uvIndexY = 4;
							letterWidth = 13;
							break;
						// Any character not listed, including space, gets cell (3,6) with width
						// 15, the same fallback the default font uses.
						default:
							uvIndexX = 3;
							uvIndexY = 6;
							letterWidth = 15;
							break;
					}
					break;
				default:
					switch(Text[index]) 
					{
						case '1': 
							uvIndexX = 0; 
							uvIndexY = 0;
							letterWidth = 18;
							break;
						case '2':
							uvIndexX = 1; 
							uvIndexY = 0;
							letterWidth = 30;
							break;
						case '3': 
							uvIndexX = 2; 
							uvIndexY = 0; 
							letterWidth = 25;
							break;
						case '4': 
							uvIndexX = 3; 
							uvIndexY = 0; 
							letterWidth = 30;
							break;
						case '5': 
							uvIndexX = 4; 
							uvIndexY = 0; 
							letterWidth = 30;
							break;
						case '6': 
							uvIndexX = 5; 
							uvIndexY = 0; 
							letterWidth = 30;
							break;
						case '7': 
							uvIndexX = 6; 
							uvIndexY = 0; 
							letterWidth = 25;
							break;
						case '8': 
							uvIndexX = 7; 
							uvIndexY = 0; 
							letterWidth = 28;
							break;
						case '9': 
							uvIndexX = 0; 
							uvIndexY = 1; 
							letterWidth = 30;
							break;
						case '0': 
							uvIndexX = 1; 
							uvIndexY = 1; 
							letterWidth = 30;
							break;
						case 'a': 
						case 'A': 
							uvIndexX = 2; 
							uvIndexY = 1;
							letterWidth = 30;
							break;
						case 'b': 
						case 'B': 
							uvIndexX = 3; 
							uvIndexY = 1; 
							letterWidth = 30;
							break;
						case 'c': 
						case 'C': 
							uvIndexX = 4; 
							uvIndexY = 1; 
							letterWidth = 30;
							break;
						case 'd': 
						case 'D': 
							uvIndexX = 5; 
							uvIndexY = 1; 
							letterWidth = 30;
							break;
						case 'e': 
						case 'E': 
							uvIndexX = 6; 
							uvIndexY = 1; 
							letterWidth = 26;
							break;
						case 'f': 
						case 'F': 
							uvIndexX = 7; 
							uvIndexY = 1; 
							letterWidth = 26;
							break;
						case 'g': 
						case 'G': 
							uvIndexX = 0;
							uvIndexY = 2; 
							letterWidth = 30;
							break;
						case 'h': 
						case 'H': 
							uvIndexX = 1; 
							uvIndexY = 2; 
							letterWidth = 30;
							break;
						case 'i': 
						case 'I': 
							uvIndexX = 2;
							uvIndexY = 2; 
							letterWidth = 16;
							break;
						case 'j': 
						case 'J': 
							uvIndexX = 3; 
							uvIndexY = 2; 
							letterWidth = 18;
							break;
						case 'k': 
						case 'K': 
							uvIndexX = 4; 
							uvIndexY = 2; 
							letterWidth = 30;
							break;
						case 'l': 
						case 'L': 
							uvIndexX = 5; 
							uvIndexY = 2; 
							letterWidth = 26;
							break;
						case 'm': 
						case 'M': 
							uvIndexX = 6; 
							uvIndexY = 2; 
							letterWidth = 38;
							break;
						case 'n': 
						case 'N': 
							uvIndexX = 7; 
							uvIndexY = 2; 
							letterWidth = 30;
							break;
						case 'o': 
						case 'O': 
							uvIndexX = 0; 
							uvIndexY = 3; 
							letterWidth = 30;
							break;
						case 'p': 
						case 'P': 
							uvIndexX = 1; 
							uvIndexY = 3; 
							letterWidth = 30;
							break;
						case 'q': 
						case 'Q': 
							uvIndexX = 2; 
							uvIndexY = 3; 
							letterWidth = 30;
							break;
						case 'r': 
						case 'R': 
							uvIndexX = 3; 
							uvIndexY = 3; 
							letterWidth = 30;
							break;
						case 's': 
						case 'S': 
							uvIndexX = 4; 
							uvIndexY = 3; 
							letterWidth = 30;
							break;
						case 't': 
						case 'T': 
							uvIndexX = 5; 
							uvIndexY = 3; 
							letterWidth = 30;
							break;
						case 'u': 
						case 'U': 
							uvIndexX = 6; 
							uvIndexY = 3; 
							letterWidth = 30;
							break;
						case 'v': 
						case 'V': 
							uvIndexX = 7; 
							uvIndexY = 3; 
							letterWidth = 32;
							break;
						case 'w': 
						case 'W': 
							uvIndexX = 0; 
							uvIndexY = 4; 
							letterWidth = 45.5f;
							break;
						case 'x': 
						case 'X': 
							uvIndexX = 1; 
							uvIndexY = 4; 
							letterWidth = 32;
							break;
						case 'y': 
						case 'Y': 
							uvIndexX = 2; 
							uvIndexY = 4; 
							letterWidth = 30;
							break;
						case 'z': 
						case 'Z': 
							uvIndexX = 3; 
							uvIndexY = 4; 
							letterWidth = 30;
							break;
						case ',': 
							uvIndexX = 4; 
							uvIndexY = 4; 
							letterWidth = 13;
							break;
						case '.': 
							uvIndexX = 5; 
							uvIndexY = 4; 
							letterWidth = 13;
							break;
						case '?': 
							uvIndexX = 6; 
							uvIndexY = 4; 
							letterWidth = 30;
							break;
						case '!': 
							uvIndexX = 7; 
							uvIndexY = 4;
							letterWidth = 15;
							break;
						case '%': 
							uvIndexX = 0; 
							uvIndexY = 5; 
							letterWidth = 40;
							break;
						case '&': 
							uvIndexX = 1; 
							uvIndexY = 5; 
							letterWidth = 33.5f;
							break;
						case '@': 
							uvIndexX = 2; 
							uvIndexY = 5; 
							letterWidth = 38;
							break;
						case ':': 
							uvIndexX = 3; 
							uvIndexY = 5; 
							letterWidth = 15;
							break;
						case '#': 
							uvIndexX = 4; 
							uvIndexY = 5; 
							letterWidth = 26.5f;
							break;
						case '_': 
							uvIndexX = 5; 
							uvIndexY = 5; 
							letterWidth = 32.5f;
							break;
						case '-': 
							uvIndexX = 6; 
							uvIndexY = 5; 
							letterWidth = 20;
							break;
						case '"': 
							uvIndexX = 7; 
							uvIndexY = 5; 
							letterWidth = 20;
							break;
						case '^': 
							uvIndexX = 2; 
							uvIndexY = 6;
							letterWidth = 34;
							break;
						case '$': 
							uvIndexX = 2; 
							uvIndexY = 6;
							letterWidth = 32;
							break;
						default:
							uvIndexX = 3; 
							uvIndexY = 6;
							letterWidth = 15;
							break;
					}
					break;
			}
			
			// The pen moves before the glyph is placed, so each centre lies half a width back from
			// the new offset. In the default font, "12" laid left to right puts '1' at 9 and '2'
			// at 33. Right-aligned, '2' is placed first at -15 and '1' at -39.
			if(AlignRight)
			{
				xOffset -= letterWidth;
			}
			else
			{
				xOffset += letterWidth;
			}
			
			string filename = null;
			
			switch(fontType)
			{
				case "yellow":
					filename = "Interface/Font Yellow Characther";
					break;
				default:
					filename = "Interface/Font Default Characther";
					break;
			}
			
			// If the prefab is not found, Resources.Load returns null and Instantiate throws.
			GameObject letter = Instantiate(Resources.Load(filename), Vector3.zero, Quaternion.identity) as GameObject;
			
			// Parenting comes before localPosition is set so the offset is relative to this
			// object, and the Scale applied later also resizes every glyph.
			letter.transform.parent = transform;
			
			if(AlignRight)
			{
				letter.transform.localPosition = new Vector3(xOffset + letterWidth / 2, 0, 0);
			}
			else
			{
				letter.transform.localPosition = new Vector3(xOffset - letterWidth / 2, 0, 0);
			}
			
			// The prefab must carry a FontRect, because GetComponent returns null otherwise and
			// the call throws.
			letter.GetComponent<FontRect>().setUV(uvIndexX, uvIndexY);
			letter.GetComponent<FontRect>().initialize();
			
			letterTransforms.Add(letter.transform);
			
			if(AlignRight)
			{
				index--;
			}
			else
			{
				index++;
			}
		}
		if(Center)
		{
			foreach(Transform letter in letterTransforms)
			{
				// Centring example: a right-aligned run 100 wide ends with xOffset -100, so each
				// glyph moves by +50 and the run then spans -50 to 50.
				letter.Translate(-xOffset * 0.5f, 0, 0);
			}
		}
		
		transform.localScale = Vector3.one * Scale;
	}
	
	public void destroyThis()
	{
		// Destroying this object also removes every letter instantiated as its child.
		Destroy(gameObject);
	}
}
