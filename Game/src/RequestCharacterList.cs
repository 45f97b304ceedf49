/*
 * Represents one hunter entry in a selection list, and its type decides what a click does. Types
 * 0, 1 and 2 toggle the hunter in the request, hunter-select or raid-info popup, and type 3 opens
 * the hunter's detail popup. Select sets the check mark and flag directly without calling any
 * popup, while Click keeps the flag in step with what each popup accepts.
 */
using UnityEngine;
using UnityEngine.UI;

public class RequestCharacterList : MonoBehaviour 
{
    public  int             listIndex;
    public  int             mIndex;             // 헌터 인덱스
    public  string          mIndexString;       // 헌터 인덱스 스트링
    public  int             type;               // 0 = 	퀘스트요청, 1 = 채집단볼수 있는 리스트   , 2 = 레이드 헌터 변경 안되는 리스트 3 = 일반 변경 리스트
    public  Image           characterBodyImage; // 헌터의 바디 이미지
    public  Image           characterCoostumeImage;
    public  Image           characterHatImage;
    public  Text            title;              // 헌터의 타이틀    
    public  Text            job;                // 헌터의 잡
    public  Text            poss;               // 가능 여부 텍스트
    public  GameObject      check;              // 선택 여부 체크
    public  bool            select;             // 선택 여부

    public Image HunterBackground;

    /// <summary>
    /// Changes only this entry's flag and check mark; no popup list is updated here.
    /// </summary>
    public void Select(bool value)
    {
        if (value)
        {
            // 선택되었으면
            select = true;
            check.SetActive(true);            
        }
        else
        {
            // 선택안됨
            select = false;
            check.SetActive(false);
        }
    }

    public void Click()
    {
        // The click sound plays for every type, and a type outside 0 to 3 does nothing more.
        GameManager.getInstance().UiClickSoundPlay();

        if (type == 0)
        {
            // Removing always clears the check, but adding sets it only when PlusHunter returns
            // true, so a refused hunter stays unchecked.
            if (select)
            {
                // 다시 클릭하면 취소
                GameManager.getInstance().mRequestPop.MinusHunter(mIndexString, mIndex);
                select = false;
                check.SetActive(false);
            }
            else
            {
                // 선택가능하면 하나짜리 인지 체크해서 추가
                if(GameManager.getInstance().mRequestPop.PlusHunter(mIndexString, mIndex))
                {
                    select = true;
                    check.SetActive(true);
                }                
            }
        }
        else if (type == 1)
        {                        
            if (select)
            {
                // 다시 클릭하면 취소
                GameManager.getInstance().mHunterSelectPop.MinusHunter(mIndexString, mIndex);
                select = false;
                check.SetActive(false);
            }
            else
            {
                // 선택 가능하면 추가
                if(GameManager.getInstance().mHunterSelectPop.PlusHunter(mIndexString, mIndex))
                {
                    select = true;
                    check.SetActive(true);
                }
            }            
        }
        else if (type == 2)
        {
            // Type 2 also passes this entry itself to the raid popup's MinusHunter and PlusHunter.
            if (select)
            {
                // 다시 클릭하면 취소
                GameManager.getInstance().mRaidMoreInfoPop.MinusHunter(mIndexString, mIndex, this);
                select = false;
                check.SetActive(false);
                


            }
            else
            {
                // 선택 가능하면 추가
                if (GameManager.getInstance().mRaidMoreInfoPop.PlusHunter(mIndexString, mIndex, this))
                {
                    select = true;
                    check.SetActive(true);
                }
            }
        }
        else if (type == 3)
        {
            // 팝을 보여줌
            GameManager.getInstance().mHunterDetailPop.PopupShow(mIndexString, true);           
        }
    }
}
