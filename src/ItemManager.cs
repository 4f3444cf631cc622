/*
 * Manages five item buttons, coded in ItemNumber as Width 1, Height 2, One 3, Drag 4 and AllColor
 * 5, with 0 for none. Each select method deselects any other chosen item and toggles off when the
 * same item is picked again. It then checks the ruby count from DataSave against that item's
 * requirement; a short balance opens the in-app board instead. Selecting shows ItemBG and shrinks
 * the button to 0.8. Each Off method restores scale 0.9 and shows grey or coloured sprites
 * depending on whether the rubies meet the requirement. The Tuto methods select and grey items
 * during the tutorial without any ruby checks.
 */
using UnityEngine;

public class ItemManager : MonoSingleton< ItemManager > {

	public	tk2dSprite		WidthBoard;
	public	tk2dSprite		WidthItem;
	public	tk2dSprite		WidthRuby;
	public GameObject WidthSprite;
	public	tk2dSprite		HeightBoard;
	public	tk2dSprite		HeightItem;
	public	tk2dSprite		HeightRuby;
	public GameObject HeightSprite;
	public	tk2dSprite		OneBoard;
	public	tk2dSprite		OneItem;
	public	tk2dSprite		OneRuby;
	public GameObject OneSprite;
	public	tk2dSprite		DragBoard;
	public	tk2dSprite		DragItem;
	public	tk2dSprite		DragRuby;
	public	tk2dSprite		AllColorBoard;
	public	tk2dSprite		AllColorItem;
	public	tk2dSprite		AllColorRuby;
	public GameObject AllColorSprite;

	/// <summary>
	/// True while one item is armed; kept in step with ItemNumber, which every Off method resets to
	/// 0.
	/// </summary>
	public bool ItemSelect;
	public int ItemNumber;

    public GameObject ItemBG;

    /// <summary>
    /// Each enable starts with all five buttons idle and recoloured for the current ruby count.
    /// </summary>
    void OnEnable()
	{
		WidthEventOff();
		HeightEventOff();
		OneEventOff();
		DragEventOff();
		AllColorEventOff();
	}
	/// <summary>
	/// Same reset as OnEnable, for use after the ruby count changes. With 4 rubies, for example,
	/// Width, Height, One and Drag show coloured, while AllColor, needing 5, shows grey.
	/// </summary>
	public void ItemUpdate()
	{
		WidthEventOff();
		HeightEventOff();
		OneEventOff();
		DragEventOff();
		AllColorEventOff();
	}
	void WidthEvent()
	{
        // In the game scenes the select methods do nothing while level 1 still has its tutorial
        // object.
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            if (MonoSingleton<GameManager1>.inst.LevelNum == 1 && MonoSingleton<GameManager1>.inst.TutoManager != null)
            {
                return;
            }
        }
		// Picking the already chosen item deselects it and closes the background. Any other chosen
		// item is deselected first, so only one stays armed.
		if (ItemSelect)
		{
			if( ItemNumber == 1 )
			{
				WidthEventOff();
				EventOff();
				return;
			}
			else if( ItemNumber == 2 )
			{
				HeightEventOff();
			}
			else if( ItemNumber == 3 )
			{
				OneEventOff();
			}
			else if( ItemNumber == 4 )
			{
				DragEventOff();
			}
			else if( ItemNumber == 5 )
			{
				AllColorEventOff();
			}
		}
		// Width needs 3 rubies; a short balance closes the background and shows the in-app board
		// without selecting.
		if( MonoSingleton< DataSave >.inst.RubyNum() < 3 )
		{
			EventOff();
			MonoSingleton< DataSave >.inst.InAppBoardOn();
			return;
		}
        ItemBG.SetActive(true);
        // The position goes through sZ with -10 here, and with 40 in EventOff.
        transform.position = transform.position.sZ(-10);

        ItemSelect = true;
		ItemNumber = 1;
        // The chosen button shrinks from its idle 0.9 to 0.8 and switches to the coloured sprites.
        WidthBoard.transform.localScale = Vector3.one * 0.8f;
		WidthBoard.spriteId = WidthBoard.GetSpriteIdByName("game-item-box");
		WidthItem.spriteId = WidthItem.GetSpriteIdByName("game-item01");
	}
	void HeightEvent()
	{
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            if (MonoSingleton<GameManager1>.inst.LevelNum == 1 && MonoSingleton<GameManager1>.inst.TutoManager != null)
            {
                return;
            }
        }
		if (ItemSelect)
		{
			if( ItemNumber == 1 )
			{
				WidthEventOff();
			}
			else if( ItemNumber == 2 )
			{
				HeightEventOff();
				EventOff();
				return;
			}
			else if( ItemNumber == 3 )
			{
				OneEventOff();
			}
			else if( ItemNumber == 4 )
			{
				DragEventOff();
			}
			else if( ItemNumber == 5 )
			{
				AllColorEventOff();
			}
		}
		// Height has the same 3-ruby requirement as Width.
		if(  MonoSingleton< DataSave >.inst.RubyNum() < 3 )
		{
			EventOff();
			MonoSingleton< DataSave >.inst.InAppBoardOn();
			return;
		}
        ItemBG.SetActive(true);
        transform.position = transform.position.sZ(-10);
        ItemSelect = true;
		ItemNumber = 2;
        HeightBoard.transform.localScale = Vector3.one * 0.8f;
        HeightBoard.spriteId = HeightBoard.GetSpriteIdByName("game-item-box");
		HeightItem.spriteId = HeightItem.GetSpriteIdByName("game-item02");
	}
	void OneEvent()
	{
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            if (MonoSingleton<GameManager1>.inst.LevelNum == 1 && MonoSingleton<GameManager1>.inst.TutoManager != null)
            {
                return;
            }
        }
		if (ItemSelect)
		{
			if( ItemNumber == 1 )
			{
				WidthEventOff();
			}
			else if( ItemNumber == 2 )
			{
				HeightEventOff();
			}
			else if( ItemNumber == 3 )
			{
				OneEventOff();
				EventOff();
				return;
			}
			else if( ItemNumber == 4 )
			{
				DragEventOff();
			}
			else if( ItemNumber == 5 )
			{
				AllColorEventOff();
			}
		}
		// One has the lowest requirement of the five, 2 rubies.
		if(  MonoSingleton< DataSave >.inst.RubyNum() <2)
		{
			EventOff();
			MonoSingleton< DataSave >.inst.InAppBoardOn();
			return;
		}
        ItemBG.SetActive(true);
        transform.position = transform.position.sZ(-10);
        ItemSelect = true;
		ItemNumber = 3;
        OneBoard.transform.localScale = Vector3.one * 0.8f;
        OneBoard.spriteId = OneBoard.GetSpriteIdByName("game-item-box");
		OneItem.spriteId = OneItem.GetSpriteIdByName("game-item03");
	}
	void DragEvent()
	{
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            if (MonoSingleton<GameManager1>.inst.LevelNum == 1 && MonoSingleton<GameManager1>.inst.TutoManager != null)
            {
                return;
            }
        }
		if (ItemSelect)
		{
			if( ItemNumber == 1 )
			{
				WidthEventOff();
			}
			else if( ItemNumber == 2 )
			{
				HeightEventOff();
			}
			else if( ItemNumber == 3 )
			{
				OneEventOff();
			}
			else if( ItemNumber == 4 )
			{
				DragEventOff();
				EventOff();
				return;
			}
			else if( ItemNumber == 5 )
			{
				AllColorEventOff();
			}
		}
		// Drag also needs 3 rubies.
		if( MonoSingleton< DataSave >.inst.RubyNum() < 3 )
		{
			EventOff();
			MonoSingleton< DataSave >.inst.InAppBoardOn();
			return;
		}
        ItemBG.SetActive(true);
        transform.position = transform.position.sZ(-10);
        ItemSelect = true;
		ItemNumber = 4;
        DragBoard.transform.localScale = Vector3.one * 0.8f;
        DragBoard.spriteId = DragBoard.GetSpriteIdByName("game-item-box");
		DragItem.spriteId = DragItem.GetSpriteIdByName("game-item04");
	}
	void AllColorEvent()
	{
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
        {
            if (MonoSingleton<GameManager1>.inst.LevelNum == 1 && MonoSingleton<GameManager1>.inst.TutoManager != null)
            {
                return;
            }
        }
		if (ItemSelect)
		{
			if( ItemNumber == 1 )
			{
				WidthEventOff();
			}
			else if( ItemNumber == 2 )
			{
				HeightEventOff();
			}
			else if( ItemNumber == 3 )
			{
				OneEventOff();
			}
			else if( ItemNumber == 4 )
			{
				DragEventOff();
			}
			else if( ItemNumber == 5 )
			{
				AllColorEventOff();
				EventOff();
				return;
			}
		}
		// AllColor needs 5 rubies, the most of the five.
		if( MonoSingleton< DataSave >.inst.RubyNum() < 5 )
		{
			EventOff();
			MonoSingleton< DataSave >.inst.InAppBoardOn();
			return;
		}
        ItemBG.SetActive(true);
        transform.position = transform.position.sZ(-10);
        ItemSelect = true;
		ItemNumber = 5;
        AllColorBoard.transform.localScale = Vector3.one * 0.8f;
		AllColorBoard.spriteId = AllColorBoard.GetSpriteIdByName("game-item-box");
		AllColorItem.spriteId = AllColorItem.GetSpriteIdByName("game-item05");
	}
	
	/// <summary>
	/// Returns the button to idle: scale 0.9, with grey sprites when rubies are under 3 and
	/// coloured ones otherwise. It clears ItemNumber and ItemSelect whichever item was chosen, so a
	/// caller switching items must set them again afterwards, as the select methods do.
	/// </summary>
	void WidthEventOff()
	{
		WidthBoard.transform.localScale = Vector3.one * 0.9f;
		if(  MonoSingleton< DataSave >.inst.RubyNum() < 3 )
		{
			WidthBoard.spriteId = WidthBoard.GetSpriteIdByName("game-item-box-g");
			WidthItem.spriteId = WidthItem.GetSpriteIdByName("game-item01-g");
		}
		else
		{
			WidthBoard.spriteId = WidthBoard.GetSpriteIdByName("game-item-box");
			WidthItem.spriteId = WidthItem.GetSpriteIdByName("game-item01");
		}
		ItemNumber = 0;
		ItemSelect = false;
	}
	void HeightEventOff()
	{
		HeightBoard.transform.localScale = Vector3.one * 0.9f;
		if(  MonoSingleton< DataSave >.inst.RubyNum() < 3 )
		{
			HeightBoard.spriteId = HeightBoard.GetSpriteIdByName("game-item-box-g");
			HeightItem.spriteId = HeightItem.GetSpriteIdByName("game-item02-g");
		}
		else
		{
			HeightBoard.spriteId = HeightBoard.GetSpriteIdByName("game-item-box");
			HeightItem.spriteId = HeightItem.GetSpriteIdByName("game-item02");
		}
		ItemNumber = 0;
		ItemSelect = false;
	}
	void OneEventOff()
	{
		OneBoard.transform.localScale = Vector3.one * 0.9f;
		// The grey threshold of 2 matches the requirement checked in OneEvent.
		if(  MonoSingleton< DataSave >.inst.RubyNum() < 2 )
		{
			OneBoard.spriteId = OneBoard.GetSpriteIdByName("game-item-box-g");
			OneItem.spriteId = OneItem.GetSpriteIdByName("game-item03-g");
		}
		else
		{
			OneBoard.spriteId = OneBoard.GetSpriteIdByName("game-item-box");
			OneItem.spriteId = OneItem.GetSpriteIdByName("game-item03");
		}
		ItemNumber = 0;
		ItemSelect = false;
	}
	void DragEventOff()
	{
		DragBoard.transform.localScale = Vector3.one * 0.9f;
		if(  MonoSingleton< DataSave >.inst.RubyNum() < 3 )
		{
			DragBoard.spriteId = DragBoard.GetSpriteIdByName("game-item-box-g");
			DragItem.spriteId = DragItem.GetSpriteIdByName("game-item04-g");
		}
		else
		{
			DragBoard.spriteId = DragBoard.GetSpriteIdByName("game-item-box");
			DragItem.spriteId = DragItem.GetSpriteIdByName("game-item04");
		}
		ItemNumber = 0;
		ItemSelect = false;
	}
	void AllColorEventOff()
	{
		AllColorBoard.transform.localScale = Vector3.one * 0.9f;
		// The grey threshold of 5 matches the requirement checked in AllColorEvent.
		if(  MonoSingleton< DataSave >.inst.RubyNum() < 5 )
		{
			AllColorBoard.spriteId = AllColorBoard.GetSpriteIdByName("game-item-box-g");
			AllColorItem.spriteId = AllColorItem.GetSpriteIdByName("game-item05-g");
		}
		else
		{
			AllColorBoard.spriteId = AllColorBoard.GetSpriteIdByName("game-item-box");
			AllColorItem.spriteId = AllColorItem.GetSpriteIdByName("game-item05");
		}
		ItemNumber = 0;
		ItemSelect = false;
	}
	/// <summary>
	/// Hides the item background and passes the panel position through sZ with 40. It leaves the
	/// selection fields untouched, so it is paired with an Off method when deselecting.
	/// </summary>
	public void EventOff()
	{
        ItemBG.SetActive(false);
        transform.position = transform.position.sZ(40);
    }
	/// <summary>
	/// Tutorial version of OneEvent: hides the tutorial object and arms item 3 without deselecting
	/// other items or checking rubies.
	/// </summary>
	public void TutoOneEvent()
	{
		MonoSingleton< GameManager1 >.inst.TutoManager.SetActive(false);

        ItemBG.SetActive(true);
        transform.position = transform.position.sZ(-10);
        ItemSelect = true;
		ItemNumber = 3;
		OneBoard.transform.localScale = Vector3.one * 0.8f;
		OneBoard.spriteId = OneBoard.GetSpriteIdByName("game-item-box");
		OneItem.spriteId = OneItem.GetSpriteIdByName("game-item03");
	}
	/// <summary>
	/// Restores the coloured sprites without changing scale or selection.
	/// </summary>
	public void TutoOneColorOn()
	{
		OneBoard.spriteId = OneBoard.GetSpriteIdByName("game-item-box");
		OneItem.spriteId = OneItem.GetSpriteIdByName("game-item03");
	}
	/// <summary>
	/// Unlike OneEventOff, always shows the grey sprites, whatever the ruby count.
	/// </summary>
	public void TutoOneEventOff()
	{
		OneBoard.transform.localScale = Vector3.one * 0.9f;
		OneBoard.spriteId = OneBoard.GetSpriteIdByName("game-item-box-g");
		OneItem.spriteId = OneItem.GetSpriteIdByName("game-item03-g");
		ItemNumber = 0;
		ItemSelect = false;
	}
	public void TutoAllEvent()
	{
		MonoSingleton< GameManager1 >.inst.TutoManager.SetActive(false);

        ItemBG.SetActive(true);
        transform.position = transform.position.sZ(-10);
        ItemSelect = true;
		ItemNumber = 5;
		AllColorBoard.transform.localScale = Vector3.one * 0.8f;
		AllColorBoard.spriteId = AllColorBoard.GetSpriteIdByName("game-item-box");
		AllColorItem.spriteId = AllColorItem.GetSpriteIdByName("game-item05");
	}
	public void TutoAllColorOn()
	{
		AllColorBoard.spriteId = AllColorBoard.GetSpriteIdByName("game-item-box");
		AllColorItem.spriteId = AllColorItem.GetSpriteIdByName("game-item05");
	}
	/// <summary>
	/// Ends the tutorial. After greying AllColor it destroys the tutorial object and nulls the
	/// reference. Nulling lifts the level-1 guard in the select methods at once, since Destroy
	/// takes effect only at the end of the frame. It then enables four item sprites, and ItemUpdate
	/// recolours every button from the real ruby count.
	/// </summary>
	public void TutoAllEventOff()
	{
		AllColorBoard.transform.localScale = Vector3.one * 0.9f;
		AllColorBoard.spriteId = AllColorBoard.GetSpriteIdByName("game-item-box-g");
		AllColorItem.spriteId = AllColorItem.GetSpriteIdByName("game-item05-g");
		ItemNumber = 0;
		ItemSelect = false;
		Destroy( MonoSingleton< GameManager1 >.inst.TutoManager );
		MonoSingleton< GameManager1 >.inst.TutoManager = null;
		OneSprite.SetActive(true);
		AllColorSprite.SetActive(true);
		WidthSprite.SetActive(true);
		HeightSprite.SetActive(true);
		ItemUpdate();
	}
	/// <summary>
	/// Same pattern as TutoOneEvent, for the Height item, number 2.
	/// </summary>
	public void TutoHeightEvent()
	{
		MonoSingleton< GameManager1 >.inst.TutoManager.SetActive(false);

        ItemBG.SetActive(true);
        transform.position = transform.position.sZ(-10);
        ItemSelect = true;
		ItemNumber = 2;
		HeightBoard.transform.localScale = Vector3.one * 0.8f;
		HeightBoard.spriteId = HeightBoard.GetSpriteIdByName("game-item-box");
		HeightItem.spriteId = HeightItem.GetSpriteIdByName("game-item02");
	}
	public void TutoHeightColorOn()
	{
		HeightBoard.spriteId = HeightBoard.GetSpriteIdByName("game-item-box");
		HeightItem.spriteId = HeightItem.GetSpriteIdByName("game-item02");
	}
	/// <summary>
	/// Like TutoOneEventOff, always greys the button, whatever the ruby count.
	/// </summary>
	public void TutoHeightEventOff()
	{
		HeightBoard.transform.localScale = Vector3.one * 0.9f;
		HeightBoard.spriteId = HeightBoard.GetSpriteIdByName("game-item-box-g");
		HeightItem.spriteId = HeightItem.GetSpriteIdByName("game-item02-g");
		ItemNumber = 0;
		ItemSelect = false;
	}
	/// <summary>
	/// Same pattern as TutoOneEvent, for the Width item, number 1.
	/// </summary>
	public void TutoWidthEvent()
	{
		MonoSingleton< GameManager1 >.inst.TutoManager.SetActive(false);

        ItemBG.SetActive(true);
        transform.position = transform.position.sZ(-10);
        ItemSelect = true;
		ItemNumber = 1;
		WidthBoard.transform.localScale = Vector3.one * 0.8f;
		WidthBoard.spriteId = WidthBoard.GetSpriteIdByName("game-item-box");
		WidthItem.spriteId = WidthItem.GetSpriteIdByName("game-item01");
	}
	public void TutoWidthColorOn()
	{
		WidthBoard.spriteId = WidthBoard.GetSpriteIdByName("game-item-box");
		WidthItem.spriteId = WidthItem.GetSpriteIdByName("game-item01");
	}
	public void TutoWidthEventOff()
	{
		WidthBoard.transform.localScale = Vector3.one * 0.9f;
		WidthBoard.spriteId = WidthBoard.GetSpriteIdByName("game-item-box-g");
		WidthItem.spriteId = WidthItem.GetSpriteIdByName("game-item01-g");
		ItemNumber = 0;
		ItemSelect = false;
	}
}
