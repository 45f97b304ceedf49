/*
 * Keeps GameManager.mPopupFunction in step with which popups are active and lets any popup be
 * closed generically. Enabling the object adds this component to the list and disabling removes
 * it. ClosePopup finds the component whose full type name equals the GameObject's name and invokes
 * its public PopupClose method by reflection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopupFunction : MonoBehaviour
{
    private GameObject mPopup;
    private string mScriptName;
    private string mCloseFunctionName;

    public void OnEnable()
    {
        GameManager.getInstance().mPopupFunction.Add(this);
    }

    public void OnDisable()
    {
        // Any exception while removing is caught here, so it does not propagate out of OnDisable.
        try
        {
            if (GameManager.getInstance().mPopupFunction.Contains(this))
            {
                GameManager.getInstance().mPopupFunction.Remove(this);
            }
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// popup 닫는 함수
    /// </summary>
    public void ClosePopup()
    {
     // The object name must equal the script's full type name, e.g. a GameObject named MailPop
     // matches the MailPop component; otherwise nothing is called.
     mScriptName = this.gameObject.name;
     mCloseFunctionName = "PopupClose";
     mPopup = this.gameObject;
        if (!mCloseFunctionName.Equals(string.Empty) && !mScriptName.Equals(string.Empty)
                && mPopup != null)
        {
            MonoBehaviour[] mLocalScripts = mPopup.GetComponents<MonoBehaviour>();

            foreach (MonoBehaviour script in mLocalScripts)
            {
                if (script.GetType().FullName.Equals(mScriptName))
                {
                    System.Reflection.MethodInfo[] scripMethod = script.GetType().GetMethods();

                    foreach (System.Reflection.MethodInfo localClass in scripMethod)
                    {
                        // Only the first public method named PopupClose is invoked, with no
                        // arguments; the outer break stops after the first matching component.
                        if (localClass.Name == mCloseFunctionName)
                        {
                            localClass.Invoke(script, null);
                            break;
                        }
                    }
                    break;
                }
            }
        }
    }
}
