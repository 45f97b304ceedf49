/*
 * Holds sprites for the rest of the game and hands out a single shared instance of the component
 * that holds them. Every field is a public `Sprite` or `Sprite[]`, which Unity serializes, so the
 * arrays and images are filled in the inspector on the scene object; nothing here loads or changes
 * them. Callers reach the sprites through `getInstance()`. That static reference is set when the
 * component wakes, or found in the scene on first use if `Awake` has not run yet.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour, this only works when it is attached to a GameObject in the scene.
/// </summary>
public class ImageManager : MonoBehaviour {
	// 클래스의 인스턴스. 오로지 하나만 가지고 있어야한다.
	private static ImageManager mInstance = null;
	
	/// <summary>
	/// The sprite fields below have no code behind them here. An array that was never filled in the
	/// inspector is empty, so indexing it throws.
	/// </summary>
	public Sprite[] mHelpImage;

	public Sprite[] mHunterBackground;
	public Sprite[] mSkillNpcImage;
	public Sprite[] mSign1Image;
	public Sprite[] mSign2Image;
	public Sprite[] mSign3Image;

    public Sprite[] mHeroImage;
	public Sprite[] mShopItemImage;


	public Sprite mGemBigImage;
	public Sprite mGoldBigImage;
	public Sprite mElementalBigImage;
	
	public Sprite mGemImage;
	public Sprite mGoldImage;
	
	public Sprite mFavorite;
	public Sprite mFavoriteEmpty;
	public Sprite mDefaultSkill;

	public Sprite mCashImage;

	public Sprite mElementalImage;

	public Sprite mReviveBuildImage;

	public Sprite[] mBuildImage;
	public Sprite[] mRoadImage;
	public Sprite[] mTab;
	public Sprite[] mTabShop;
	public Sprite[] mHpBar;
	public Sprite[] mStateBar;
	public Sprite[] mProperty;
	public Sprite[] mDefaultGearInventory;
	public Sprite[] mGearEffectImage;
	public Sprite[] mItemInventory;
	public Sprite[] mConsumInventory;
	
	public Sprite[] mHunterCashCostume;
	public Sprite[] mHunterBody;
	public Sprite[] mHunterCostume;
	public Sprite[] mHunterHat;
	
	public Sprite[] mMetrial;
	
	public Sprite[] mMenuImageOff;
	public Sprite[] mMenuImageOn;
	public Sprite[] mMenuBgImage;
	
	public Sprite[] mDefaultButton;
	public Sprite[] mYellowButton;
	public Sprite[] mGreenButton;
	public Sprite[] mLearnButton;
	public Sprite[] mGearImageOn;
	public Sprite[] mGearImageOff;
	
	public Sprite[] mGearTab;
	
	public Sprite mHatEmptyImage;

	public Sprite[] mBuildButton;
	public Sprite[] mBuildListBg;
	
	public Sprite[] mHunterTab;
	
	public Sprite[] mReviveImage;
	public Sprite[] mCheckImage;
	public Sprite[] mSkillImage;
	public Sprite[] mReviveIconImage;
	
	public Sprite[] mCashCostumeImage;
	public Sprite[] mCashFairyImage;
	
	public Sprite[] mWeaponImage;
	public Sprite[] mWeaponWhiteImage;
	public Sprite[] mWeaponYellowImage;
	public Sprite[] mWeaponRedImage;
	
    public Sprite[] mHatImage;
	public Sprite[] mHatWhiteImage;
	public Sprite[] mHatYellowImage;
	public Sprite[] mHatRedImage;
	
    public Sprite[] mArmorImage;
	public Sprite[] mArmorWhiteImage;
	public Sprite[] mArmorYellowImage;
	public Sprite[] mArmorRedImage;
	
    public Sprite[] mGloveImage;
	public Sprite[] mGloveWhiteImage;
	public Sprite[] mGloveYellowImage;
	public Sprite[] mGloveRedImage;
	
    public Sprite[] mBootsImage;
	public Sprite[] mBootsWhiteImage;
	public Sprite[] mBootsYellowImage;
	public Sprite[] mBootsRedImage;
	
    public Sprite[] mNeckImage;
	public Sprite[] mNeckWhiteImage;
	public Sprite[] mNeckYellowImage;
	public Sprite[] mNeckRedImage;
	
    public Sprite[] mRingImage;
	public Sprite[] mRingWhiteImage;
	public Sprite[] mRingYellowImage;
	public Sprite[] mRingRedImage;
	
	public Sprite[] mSpreadImage;
	
	public Sprite[] mStageLevelIcon;
	
	public Sprite[] mProductImage;
	
	public Sprite[] mStoreListImage;
	
	public Sprite[] mEvilImage;

	public Sprite[] mPotion;

	public Sprite[] mSpeachIcon;
	public Sprite[] mRaidMapList;

	public Sprite[] mChest;


	/// <summary>
	/// `!mInstance` uses Unity's object-to-bool conversion, so it is true both when the field is
	/// null and when the stored component has been destroyed; in either case the scene is searched
	/// again. If no ImageManager exists in the loaded scenes, this returns null.
	/// </summary>
	public static ImageManager getInstance() {
		// 맨 처음 호출하였을 때는 mInstance에 아무 값이 없기 때문에 
		// 하이리어키(게임 오브젝트 목록)에서 ImageManager타입의 오브젝트를 찾는다.
		if(!mInstance)  {      
			mInstance = (ImageManager)FindObjectOfType(typeof(ImageManager));
		}
		
		return mInstance;
	}
	
	/// <summary>
	/// Assigns without checking, so if more than one ImageManager exists, the reference ends up
	/// pointing at the last one to wake.
	/// </summary>
	void Awake() {
		// 이 클래스가 인스턴스가 될 것이라고 알려줍니다.
		mInstance = this;
	}
}
