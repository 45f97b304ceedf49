/*
 * Claims one mail's reward on click: it looks up StringIndex in the user's mail data and grants
 * the reward by rewardType and rewardIdx. It then shows a toast, removes the entry and refreshes
 * the mail popup. Any exception along the way is caught and ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 우편의 개별 메세지
/// </summary>
public class MailList : MonoBehaviour {
    public Text Contents;                                   //우편 내용의 텍스트
    public Text EndDate;                                    //우편 기한
    public Image RewardImg;                                 //보상 이미지
    public Text RewardCnt;                                  //보상 갯수
    /// <summary>
    /// Key into UserMailData; if the key is absent, RewardItem only plays the click sound.
    /// </summary>
    public ObscuredString StringIndex;                      //postData에서의 인덱스

    public void RewardItem() {  
        try {
            GameManager.getInstance().UiClickSoundPlay();

            if ( GameManager.getInstance ().mUserData.UserMailData.ContainsKey ( StringIndex ) ) {
                // Type "1" parses rewardIdx and rewardCnt and hands them to the shop popup's
                // AddShopItem; the toast's second argument 1 marks this branch.
                if ( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardType.Equals ( "1" ) ) {
                    GameManager.getInstance ().mShopPop.AddShopItem (int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardIdx), 0, int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt), false );
                    GameManager.getInstance ().mToastMsg.Show ( "우편물을 수령했습니다.", int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardIdx), 1, int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt) ); 
                } else if ( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardType.Equals ( "2" ) ) {
                    // Type "2" is currency: rewardIdx "0" goes to CashPlus, "1" to GoldPlus and
                    // any other value to ElementalPlus, each with rewardCnt; the toast's first
                    // argument is 0, 1 or 2 to match.
                    if ( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardIdx.Equals ( "0" ) ) {
                        GameManager.getInstance ().CashPlus(int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt ));
                        GameManager.getInstance ().mToastMsg.Show ( "우편물을 수령했습니다.", 0, 2, int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt) ); 
                    } else if ( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardIdx.Equals ( "1" ) ) {
                        GameManager.getInstance ().GoldPlus(int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt ));
                        GameManager.getInstance ().mToastMsg.Show ( "우편물을 수령했습니다.", 1, 2, int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt) ); 
                    } else {
                        GameManager.getInstance().ElementalPlus(int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt ));
                        GameManager.getInstance().mToastMsg.Show ( "우편물을 수령했습니다.", 2, 2, int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt) ); 
                    }
                } else {
                    //우편 아이템 지급
                    ItemData tmp = GameManager.getInstance ().mItemData.data[ GameManager.getInstance ().mUserData.UserMailData[ StringIndex ].rewardIdx];
                    // Any other type adds rewardCnt to the count of the item data entry keyed by
                    // rewardIdx; a missing key throws and falls into the empty catch.
                    tmp.count += int.Parse(GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt);
                    GameManager.getInstance ().mToastMsg.Show ( "우편물을 수령했습니다.", int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardIdx), 0, int.Parse( GameManager.getInstance ().mUserData.UserMailData [ StringIndex ].rewardCnt) ); 
                }
                // Removal comes only after the grant, so a parse or lookup failure above skips it
                // and the mail stays listed; Refresh then redraws the list without this entry.
                GameManager.getInstance ().mUserData.UserMailData.Remove( StringIndex );
                GameManager.getInstance ().mMailPop.Refresh ();
            }
        } catch ( System.Exception ) {
        }
    }
}
