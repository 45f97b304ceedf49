/*
 * Turns a game event into a floating rich-text label on a UI Text. Each show method first places
 * the label 60 units above a world point, mapped onto the damage canvas (or, for raids, through
 * the UI camera), and records that spot in NowPos. It then builds a color-tagged string whose
 * layout depends on a type code. Show and RaidShow share the damage, element and evade formats but
 * differ in positioning and in some types; ElementalShow, CustomShow and GoldShow each build a
 * single format. None of the methods animate or hide the label: they only set its position, tint
 * and text.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class DamageCtrl : MonoBehaviour
{
    public Text DamageText;
    public RectTransform Rect;

    /// <summary>
    /// Starting local position of the label, set to the same point as Rect.localPosition by each
    /// show method that repositions it.
    /// </summary>
    public Vector2 NowPos;
    /// <summary>
    /// Last type code given to Show, RaidShow or ElementalShow (type 10 only); CustomShow and
    /// GoldShow leave it unchanged.
    /// </summary>
    public int Type;

    /// <summary>
    /// The type selects the layout. Types 0 and 11 print the number in one fixed color, 1 and 2
    /// color it by element, and 3 ignores it. Type 4 and 12 print it as experience, 5 to 9 as a
    /// purchase count under a label, and 10 and 13 with a '+' and a smaller suffix. damageType is
    /// read only for types 1 and 2.
    /// </summary>
    public void Show(int type, long text, Vector3 pos, int damageType = 0)
    {
        Vector2 Pos = Vector2.zero;
        // This is a two-step mapping: the world point becomes screen pixels through Camera.main,
        // then a point local to the manager's canvas rect, with Camera.main passed to both calls.
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, pos);
        RectTransformUtility.ScreenPointToLocalPointInRectangle(DamageManager.getInstance().mCanvas, screenPos, Camera.main, out Pos);

        // The label sits 60 canvas units above the mapped point; for example, a hit mapped to
        // (100, -40) puts it at (100, 20).
        Rect.localPosition = new Vector2(Pos.x, Pos.y + 60);
        NowPos = new Vector2(Pos.x, Pos.y + 60);

        Type = type;
        // The tint is reset to opaque white on every call, so the visible colors come from the
        // rich-text tags and none is carried over from an earlier tint.
        DamageText.color = new Color(1, 1, 1);

        if (Type == 0)
        {
            // long.ToString with no format prints the plain digits with no grouping, so 12345
            // shows as 12345.
            StringBuilder sb = new StringBuilder("<color='#DE3232'>");
            sb.Append(text.ToString());
            sb.Append("</color>");

            DamageText.text = sb.ToString();
        }
        else if (Type == 1 || Type == 2)
        {
            StringBuilder sb = new StringBuilder(string.Empty);

            // Type 2 prepends a smaller header line, so its number appears on the second line.
            if (Type == 2)
                sb.Append("<size=20><color='#FFD228'>치명타</color></size>\n");
            // The element only changes the number's hex color; a damageType matching none of these
            // four members leaves the number untagged, in the white tint set above.
            if (damageType == (int)ElementType.DARK)
            {
                sb.Append("<color='#F4A460'>");
                sb.Append(text.ToString());
                sb.Append("</color>");
            }
            else if (damageType == (int)ElementType.WATER)
            {
                sb.Append("<color='#87CEEB'>");
                sb.Append(text.ToString());
                sb.Append("</color>");
            }
            else if (damageType == (int)ElementType.GRASS)
            {
                sb.Append("<color='#8FBC8F'>");
                sb.Append(text.ToString());
                sb.Append("</color>");
            }
            else if (damageType == (int)ElementType.FIRE)
            {
                sb.Append("<color='#EEDD82'>");
                sb.Append(text.ToString());
                sb.Append("</color>");
            }
            else
                sb.Append(text.ToString());
            DamageText.text = sb.ToString();
        }
        else if (Type == 3)
        {/*회피*/
            // Type 3 does not use text at all and shows fixed markup.
            DamageText.text = "<color='#81F7F3'>회피</color>";
        }
        else if (Type == 4)
        {
            // For example, text 150 gives '+150' followed by a smaller EXP tag.
            StringBuilder sb = new StringBuilder("<color='#ffffff'>+");
            sb.Append(text.ToString());
            sb.Append("</color><size=20><color='#9F81F7'>EXP</color></size>");
            DamageText.text = sb.ToString();
        }
        else if (Type == 5)
        {
            // Types 5 to 9 differ only in the label and its color: the label goes on the first
            // line, and text goes on a smaller second line followed by a fixed suffix.
            StringBuilder sb = new StringBuilder("<color='#ed1c24'>치유포션</color>\n<size=20>");
            sb.Append(text.ToString());
            sb.Append("개 구매</size>");
            DamageText.text = sb.ToString();
        }
        else if (Type == 6)
        {
            StringBuilder sb = new StringBuilder("<color='#43c552'>속도포션</color>\n<size=20>");
            sb.Append(text.ToString());
            sb.Append("개 구매</size>");
            DamageText.text = sb.ToString();
        }
        else if (Type == 7)
        {
            StringBuilder sb = new StringBuilder("<color='#b41ced'>파워포션</color>\n<size=20>");
            sb.Append(text.ToString());
            sb.Append("개 구매</size>");
            DamageText.text = sb.ToString();
        }
        else if (Type == 8)
        {
            StringBuilder sb = new StringBuilder("<color='#1c7bed'>방어포션</color>\n<size=20>");
            sb.Append(text.ToString());
            sb.Append("개 구매</size>");
            DamageText.text = sb.ToString();
        }
        else if (Type == 9)
        {
            StringBuilder sb = new StringBuilder("<color='#ed891c'>행운포션</color>\n<size=20>");
            sb.Append(text.ToString());
            sb.Append("개 구매</size>");
            DamageText.text = sb.ToString();
        }
        else if (Type == 10)
        {
            // This builds the same string as ElementalShow.
            StringBuilder sb = new StringBuilder("<color='#ffffff'>+");
            sb.Append(text.ToString());
            sb.Append("</color><size=20><color='#A7FAEB'>ELE</color></size>");
            DamageText.text = sb.ToString();
        }
        else if (Type == 11)
        {
            StringBuilder sb = new StringBuilder("<color='#997C8A'>");
            sb.Append(text.ToString());
            sb.Append("</color>");

            DamageText.text = sb.ToString();
        }
        else if (Type == 12)
        {
            StringBuilder sb = new StringBuilder("<color='#FFFFFF'>+");
            sb.Append(text.ToString());
            // Type 12 is the type 4 layout plus an extra gray line below it.
            sb.Append("</color><size=20><color='#9F81F7'>EXP</color></size>\n<color='#C3C3C3'>페널티</color>");
            DamageText.text = sb.ToString();
        }
        else if (Type == 13)
        {
            // Type 13 prints '+' and the number, followed by a smaller tagged word.
            StringBuilder sb = new StringBuilder("<color='#ffffff'>+");
            sb.Append(text.ToString());
            sb.Append("</color><size=20><color='#E17366'>흡혈</color></size>");
            DamageText.text = sb.ToString();
        }
    }

    /// <summary>
    /// Repeats Show's type 10 path, positioning included; any other type returns without touching
    /// the label.
    /// </summary>
    public void ElementalShow(int type, long text, Vector3 pos, int damageType = 0)
    {
        if (type == 10)
        {
            Vector2 Pos = Vector2.zero;
            Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, pos);
            RectTransformUtility.ScreenPointToLocalPointInRectangle(DamageManager.getInstance().mCanvas, screenPos, Camera.main, out Pos);

            Rect.localPosition = new Vector2(Pos.x, Pos.y + 60);
            NowPos = new Vector2(Pos.x, Pos.y + 60);

            Type = type;
            DamageText.color = new Color(1, 1, 1);

            StringBuilder sb = new StringBuilder("<color='#ffffff'>+");
            sb.Append(text.ToString());
            sb.Append("</color><size=20><color='#A7FAEB'>ELE</color></size>");
            DamageText.text = sb.ToString();
        }
    }

    /// <summary>
    /// color and subColor are written verbatim into color tags, so they must be values rich text
    /// accepts, such as '#RRGGBB'. A null subText gives a single line, while an empty one still
    /// adds the second line's tags.
    /// </summary>
    public void CustomShow(string text, string subText, string color, string subColor, Vector3 pos)
    {
        Vector2 Pos = Vector2.zero;
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, pos);
        RectTransformUtility.ScreenPointToLocalPointInRectangle(DamageManager.getInstance().mCanvas, screenPos, Camera.main, out Pos);

        Rect.localPosition = new Vector2(Pos.x, Pos.y + 60);
        NowPos = new Vector2(Pos.x, Pos.y + 60);

        DamageText.color = new Color(1, 1, 1);

        StringBuilder sb = new StringBuilder("<color='");
        sb.Append(color);
        sb.Append("'>");
        sb.Append(text);
        sb.Append("</color>");
        if (subText != null)
        {
            sb.Append("\n<size=20><color='");
            sb.Append(subColor);
            sb.Append("'>");
            sb.Append(subText);
            sb.Append("</color></size>");
        }
        DamageText.text = sb.ToString();
    }

    /// <summary>
    /// The sign comes only from value, and count is printed as it is, so count is treated as a
    /// magnitude: count 30 with value false shows '-30' followed by a smaller GOLD tag.
    /// </summary>
    public void GoldShow(int count, bool value, Vector3 pos)
    {
        Vector2 Pos = Vector2.zero;
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, pos);
        RectTransformUtility.ScreenPointToLocalPointInRectangle(DamageManager.getInstance().mCanvas, screenPos, Camera.main, out Pos);

        Rect.localPosition = new Vector2(Pos.x, Pos.y + 60);
        NowPos = new Vector2(Pos.x, Pos.y + 60);

        DamageText.color = new Color(1, 1, 1);
        StringBuilder sb = new StringBuilder("<color='#FFFFFF'>");

        if (value)
        {
            sb.Append("+");
        }
        else
        {
            sb.Append("-");
        }

        sb.Append(count.ToString());
        sb.Append("</color><size=20><color='#FFDC3C'>GOLD</color></size>");
        DamageText.text = sb.ToString();
    }

    /// <summary>
    /// Raid variant of Show: types 0 to 3, 11 and 13 are formatted as in Show, while type 4 puts
    /// the EXP tag on a line above the number with no '+'.
    /// </summary>
    public void RaidShow(int type, long text, Vector3 pos, int damageType = 0)
    {
        // Both conversions use the UI camera, so pos is read as a world point in that camera's
        // view and the label takes that same world position.
        Rect.position = GameManager.getInstance().UiCamera.ScreenToWorldPoint(GameManager.getInstance().UiCamera.WorldToScreenPoint(pos));

        // The 60-unit lift is applied in local space after the world placement.
        Rect.localPosition = new Vector2(Rect.localPosition.x, Rect.localPosition.y + 60);
        // The Vector3 to Vector2 conversion drops z.
        NowPos = Rect.localPosition;

        Type = type;
        DamageText.color = new Color(1, 1, 1);

        if (type == 0)
        {
            StringBuilder sb = new StringBuilder("<color='#DE3232'>");
            sb.Append(text.ToString());
            sb.Append("</color>");

            DamageText.text = sb.ToString();
        }
        else if (type == 1 || type == 2)
        {
            StringBuilder sb = new StringBuilder(string.Empty);

            if (type == 2)
                sb.Append("<size=20><color='#FFD228'>치명타</color></size>\n");
            if (damageType == (int)ElementType.DARK)
            {
                sb.Append("<color='#F4A460'>");
                sb.Append(text.ToString());
                sb.Append("</color>");
            }
            else if (damageType == (int)ElementType.WATER)
            {
                sb.Append("<color='#87CEEB'>");
                sb.Append(text.ToString());
                sb.Append("</color>");
            }
            else if (damageType == (int)ElementType.GRASS)
            {
                sb.Append("<color='#8FBC8F'>");
                sb.Append(text.ToString());
                sb.Append("</color>");
            }
            else if (damageType == (int)ElementType.FIRE)
            {
                sb.Append("<color='#EEDD82'>");
                sb.Append(text.ToString());
                sb.Append("</color>");
            }
            else
                sb.Append(text.ToString());
            DamageText.text = sb.ToString();
        }
        else if (type == 3)
        {/*회피*/
            DamageText.text = "<color='#81F7F3'>회피</color>";
        }
        else if (type == 4)
        {
            StringBuilder sb = new StringBuilder("<size=20><color='#9F81F7'>EXP</color></size>\n");
            sb.Append(text.ToString());
            DamageText.text = sb.ToString();
        }
        else if (Type == 11)
        {
            StringBuilder sb = new StringBuilder("<color='#997C8A'>");
            sb.Append(text.ToString());
            sb.Append("</color>");

            DamageText.text = sb.ToString();
        }
        else if (Type == 13)
        {
            StringBuilder sb = new StringBuilder("<color='#ffffff'>+");
            sb.Append(text.ToString());
            sb.Append("</color><size=20><color='#E17366'>흡혈</color></size>");
            DamageText.text = sb.ToString();
        }
    }
}
